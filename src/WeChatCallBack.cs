using UnityEngine;

/// <summary> Class - WeChat - Callback. </summary>
public class WeChatCallBack : MonoBehaviour  {

    /// <summary> Reference. </summary>
    public UI__Gameplay__Photo  photo;

    /// <summary> Enum - Status Code. </summary>
    private enum StatusCode  {
        /// <summary>
        /// Values are the integer codes the share callback passes in as text; only zero counts as
        /// success.
        /// </summary>
        ERR_OK = 0,
        ERR_COMM = -1,
        ERR_USER_CANCEL = -2,
        ERR_SENT_FAILED = -3,
        ERR_AUTH_DENIED = -4,
        ERR_UNSUPPORT = -3
    }

    /// <summary> Method - On - Response - Share. </summary>
    /// <param name="code"> Code. </param>
    public void  OnRespShare(string code)  {
        // Int32.Parse throws on a null, empty or non-numeric code, so the sender must always pass
        // a decimal integer such as "0" or "-2".
        StatusCode status = ((StatusCode)System.Int32.Parse(code));
        switch(status) {
            // Only a zero code reaches the photo screen.
            case StatusCode.ERR_OK:
                 OnShareCompleted();
                 break;
            // Any other value, including codes not listed in the enum, goes here with its raw
            // number.
            default:
                 OnShareFailed((int)status);
                 break;
        }
    }

    /// <summary> Method - On - Share - Completed. </summary>
    private void  OnShareCompleted()  {
        // The photo reference must be assigned in the inspector before any share response arrives.
        photo.Share_Result_Share_Success();
    }

    /// <summary> Method - On - Share - Failed. </summary>
    /// <param name="errCode"> Error Code. </param>
    private void  OnShareFailed(int errCode)  {

    }

}
