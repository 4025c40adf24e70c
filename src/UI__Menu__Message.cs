/*
 * Shows the message screen. _Start creates the prefab under the menu root, keeps its component in
 * cls and fills its label with text in the current language. Back and Close destroy that instance
 * and then return to the main menu or close the menu.
 */
using UnityEngine;
using System;
using UnityEngine.iOS;

public class UI__Menu__Message : MyBehaviour{
	//---- Global ----//
	public Manager mag;

	public GameObject prefab;
	private GameObject obj;
	[NonSerialized]
	public UI__Menu__Message__Prefab cls;
	[NonSerialized]
	public string title = "MESSAGE";
	[NonSerialized]
	public string text = "THIS GAME\'S DATAS ARE SAVE IN YOUR DEVICE. IF DELETE THE GAME, YOUR CANDYS, WORLDS, UNLOCKED TILES AND IMAGE ITEMS WILL DELETE TOO, PLEASE KINDLY NOTE!";

	//---------------- Menu ----------------//
	public void _Start(){
		mag.ui.message.Disable(_State.menu.message, true);
		Instantiate();
		mag.ui.menu.Enable(mag.ui.menu._id.message);
		mag.ui.menu.Button_Close(mag.ui.menu._close.back);
		mag.ui.menu.Title(title);
		mag.ui.menu.Page_Disable();
		mag.ui.menu.Bottom_Disable();
		False(mag.ui.menu.item_Page_Root);
		Refresh();
		mag.sound.Tap();
	}

	private void Instantiate(){
		// cls is fetched only when this call returns true.
		if(Term__ObjInstantiate(ref obj, prefab, mag.ui.menu.root, "Message")){
			cls = obj.GetComponent<UI__Menu__Message__Prefab>();
		}
	}

	public void _Destory(){
		// The guard lets Back or Close run safely when no instance was created.
		if(obj != null){
			Destroy(cls);
			Destroy(obj);
		}
	}

	public void Back(){
		_Destory();
		mag.ui.menu.main.Main_();
	}

	public void Close(){
		_Destory();
		mag.ui.menu.Close();
	}

	private void Refresh(){
		Language_Set(cls.text_Objs, ref cls.text_Labels, text, _Language.font_Type.dynamic);
		Label_Language_Alignment(ref cls.text_Labels[_Language.font_Type.dynamic]);
	}
}
