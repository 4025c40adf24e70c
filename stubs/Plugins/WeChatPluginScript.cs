// Stand-in for the WeChat share plug-in's component: it keeps the share settings; Share does nothing
// (no WeChat app here).
using UnityEngine;

public class WeChatPluginScript : MonoBehaviour
{
	public enum ShareType { PICTURE_TYPE }
	public enum imageUploadType { byTexture }

	public bool m_isMoments;
	public string m_title;
	public string m_desc;
	public ShareType m_shareType;
	public imageUploadType m_thumbType;
	public Texture2D m_thumbImage;
	public imageUploadType m_contentImageType;
	public Texture2D m_contentImage;

	public void Share() { }
}
