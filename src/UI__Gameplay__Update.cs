/*
 * Handles login after an app update. Check__Update runs once per session, in single mode, when the
 * tutorial term allows. A stored version that differs from the binary triggers the update reward
 * and a thanks message, and turns update prompts back on. Otherwise, if prompts are enabled, a
 * coroutine downloads the remote version text and shows a confirm prompt when that version is
 * newer. The prompt's check box, yes, no and back handlers decide whether the store page opens and
 * whether later checks still run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UI__Gameplay__Update : MyBehaviour {

	//매니저 참조
	public Manager mag;

	//버전 체크
	public _Check_Version _check_Version = new _Check_Version();
	public class _Check_Version {
		//로그인 때마다 메시지 보여주기 여부
		public bool is_Show_Message_Again;
		//파일명
		public Filename filename = new Filename();
		public class Filename {
			public readonly string iOS = "Version_iOS.txt";
			public readonly string android = "Version_Android.txt";
		}
	}

	//버전 텍스트
	public _Text _text = new _Text();
	public class _Text {
		public Updated updated = new Updated();
		public class Updated {
			public string title = "THANKS FOR UPDATE";
			public string content = "[Number] CANDIES ARE FOR YOU!";
		}
		public New_Version new_Version = new New_Version();
		public class New_Version {
			public string title = "UPDATE NOW!";
			public string content = "ARE YOU SURE TO UPDATE NOW?";
			public string check_Box = "NEVER SHOW THIS MESSAGE AGAIN.";
		}
	}

	public void Check__Update() {
		if(!Global.is_Checked_Update) {
			if( mag.multi.Term_Single_Mode() && mag.tutorial.Term__Lock() ) {
				// A saved version that differs from the binary marks the first run after an
				// update; Updated then saves the binary version, so the reward is given once.
				if(Global.version != Global._version.binary) {
					Updated();	
				}
				else if( Global.setting.update.show_Message ) {
					StartCoroutine( Check_Version() );			
				}
				// Set even when neither branch ran, so the check is not repeated within the
				// session.
				True(ref Global.is_Checked_Update);
			}
		}
	}

	//업데이트 완료
	private void Updated() {
		//버전 세이브
		PlayerPrefs_Save(Global._data_Name.version, ref Global.version, Global._version.binary);

		//업데이트 보너스
		int candy;
		// Caps the bonus so the balance cannot pass int.MaxValue. For example, with a gift of 100
		// and a balance of int.MaxValue - 30, only 30 candies are added.
		if(int.MaxValue - Global.candy.gift.update >= Global.currency.candy) {
			//보상
			mag.ui.currency.Change(Global.candy.gift.update);
		}
		else {
			//용량 초과 시 남은 수량 만큼만
			candy = int.MaxValue - Global.currency.candy;
			mag.ui.currency.Change(candy);
		}

		//메시지
		string content = _text.updated.content;
		String_Replace(ref content, str_Key_Number, Global.candy.gift.update.ToString());
		mag.ui.message.OK(_State._update.updated, _text.updated.title, content, mag.ui.message.common.texts.ok);

		//설정
		PlayerPrefs_Save_Bool(Global._data_Name.setting.update.show_Message, ref Global.setting.update.show_Message, true);

		//메일 보내기 초기화
		mag.ui.menu.task.Reset_Rate_It();
	}

	//업데이트 체크
	private IEnumerator Check_Version() {
		string m_Path = _Path.url.server.version + _check_Version.filename.android;
		using (WWW www = new WWW(m_Path)) {
			// Once the download finishes, the text is compared only if there was no error and
			// gameplay is still in the active state.
			yield return www;

			//입력 대기로 변경
			if(www.error == null && mag.main.Term__State(_State.gameplay.active)) {
				Check_Version_( www.text );
			}
		}
	}

	private void Check_Version_(string Version_Remote) {
		List<int> versions = new List<int>();
		List<int> versions_Remove = new List<int>();
		Check_Version__String_To_List(ref versions, Global._version.binary);
		Check_Version__String_To_List(ref versions_Remove, Version_Remote);

		for(int i=0 ; i < versions_Remove.Count ; i++) {
			if(versions.Count > i) {
				if(versions_Remove[i] > versions[i]) {
					Update_Confirm();
					break;
				}
				else if(versions_Remove[i] < versions[i]) {
					break;
				}
			}
			else {
				Update_Confirm();
				break;
			}
		}
	}

	private void Check_Version__String_To_List(ref List<int> List_, string String) {
		//원격 버전 배열로 동기화
		string[] strings = String_Resolve(String, chr_Dot);
		//원격 버전이 존재한다면
		if( strings.Length > 0 ) {
			//배열을 순회한다.
			for(int i = 0 ; i < strings.Length ; i++) {
				int version = 0;
				// Parts that do not parse as whole numbers are skipped instead of ending the
				// parse.
				if( int.TryParse(strings[i].Trim(), out version) ) {
					//배열 리스트에 추가
					List_.Add(version);
				}
			}
		}
	}

	//업데이트 화면 띄우기
	private void Update_Confirm() {		
		mag.ui.message.Confirm(_State._update.new_Version, _text.new_Version.title, _text.new_Version.content, -1);
		mag.ui.message.Check_Box(mag.ui.message.common.button._id.no, ref _check_Version.is_Show_Message_Again, false);
		mag.ui.message.Check_Box_Text(mag.ui.message.common.button._id.no, _text.new_Version.check_Box, -1);
	}

	//체크 박스
	public void Input__Update_Confirm__Check_Box() {
		mag.ui.message.Check_Box_Toggle(mag.ui.message.common.button._id.no, ref _check_Version.is_Show_Message_Again);
		//사운드
		mag.sound.Tap();
	}

	//스토어 가기
	public void Input__Update_Confirm__Yes() {
		mag.ui.gameplay.video.Check__Record__Close();//녹화 중이다면 중지
		mag.ui.menu.Close(true);//즉시 닫는다.
		mag.sound.Tap();//사운드
		Application.OpenURL(_Path.url.download);//URL 실행
	}

	//창 닫기
	public void Input__Update_Confirm__No() {
		// A ticked check box turns update prompts off in the saved settings, so later sessions
		// skip the remote check.
		if( _check_Version.is_Show_Message_Again ) {
			PlayerPrefs_Save_Bool(Global._data_Name.setting.update.show_Message, ref Global.setting.update.show_Message, false);
		}
		mag.ui.menu.Close(true);//즉시 닫는다.
		//사운드
		mag.sound.Tap();
	}

	//창 닫기
	public void Input__Update_Confirm__Back() {
		// The box is cleared first, so Back never saves the "never show" choice.
		False(ref _check_Version.is_Show_Message_Again);
		Input__Update_Confirm__No();
	}
}
