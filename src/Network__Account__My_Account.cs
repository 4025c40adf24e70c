using System.Collections;
using UnityEngine;

//====================================================================================================//

/// <summary>
/// 네트워크 -
/// 계정 -
/// 내 계정.
/// </summary>
public class Network__Account__My_Account : MyBehaviour
{
	#region 클래스 변수 모음.
	public Manager               mag;                   // 메니저.
	public Network__Account__Manager account;               // 계정 탭.

	public _Detail _detail = new _Detail ();
	public _Edit_Email _edit_Email = new _Edit_Email ();
	#endregion

	#region 초기화하기.
	public void Init ()
	{
		// 이메일 수정 초기화하기.
		Edit_Email__Init ();

		// 상세 정보 초기화하기.
		Detail__Init ();
	}
	#endregion

	#region 내 계정 페이지.
	#region 내 계정 초기화하기.
	void Detail__Init ()
	{
		// The counter restarts at -1 before each page's group, so birthday, email and
		// register_date get the same row numbers as elvito_Id, user_Name and gender, and introduce
		// gets the first number again. Each page therefore reuses the same row slots of the
		// prefab.
		int i = -1;		// 순서.

		// ELVITO ID.
		Order ( ref i, ref _detail.line._id.elvito_Id );

		// 유저 이름.
		Order ( ref i, ref _detail.line._id.user_Name );

		// 성별.
		Order ( ref i, ref _detail.line._id.gender );

		// 순서 초기화.
		Set ( ref i, -1 );

		// 생년월일.
		Order ( ref i, ref _detail.line._id.birthday );

		// 이메일.
		Order ( ref i, ref _detail.line._id.email );

		// 가입 일자.
		Order ( ref i, ref _detail.line._id.register_date );

		// 순서 초기화.
		Set ( ref i, -1 );

		// 자기소개.
		Order ( ref i, ref _detail.line._id.introduce );
	}
	#endregion

	#region 계정 설정.
	/// <summary>
	/// 열기.
	/// </summary>
	/// <param name="Page_Reset">Page_Reset</param>
	public void Detail ( bool Page_Reset = true )
	{
		// When Page_Reset is false, _detail.page is kept so the same page is shown again.
		if ( Page_Reset )
		{
			// 계정 설정 페이지 리셋.
			One ( ref _detail.page );
		}

		// 로딩 & 메세지 창 끄기.
		mag.ui.message.Disable ( _State.network.account.my_Account.detail );

		// 계정 설정 인스턴스화.
		Detail__Instantiate ();

		// 메뉴창 켜기.
		mag.ui.menu.Enable ( mag.ui.menu._id.account.user_Detail );

		// 닫기 버튼 켜기.
		mag.ui.menu.Button_Close ( mag.ui.menu._close.back );

		// 해당하는 타이틀 입력.
		mag.ui.menu.Title ( _detail._text.title );

		// 하단 버튼 끄기.
		mag.ui.menu.Bottom_Disable ();

		// 페이지 끄기.
		Active ( mag.ui.menu.item_Page_Root, false );

		// 설정하기.
		Detail__Setup ();

		// 효과음.
		mag.sound.Tap ();
	}

	void Detail__Instantiate ()
	{
		account.User_Detail__Instantiate ();
	}

	void Detail__Destory ()
	{
		account.User_Detail__Destory ();
	}

	public void Detail__Back ()
	{
		// Each opening instantiates the detail prefab, so every way out of the page destroys it
		// first.
		Detail__Destory ();
		account.main.Menu ( false );
	}

	public void Detail__Close ()
	{
		Detail__Destory ();
		mag.ui.menu.Close ();
	}

	public void Detail__To__Portrait ()
	{
		Detail__Destory ();
		account.portrait_Edit._Start ( true );
	}

	public void Detail__To__Edit_Email ()
	{
		Detail__Destory ();
		Edit_Email ();
	}
	#endregion

	#region 계정 설정하기.
	public void Detail__Setup ()
	{
		if ( account._user_Detail.cls != null )
		{
			Network__Account__User_Detail__Prefab detComp = account._user_Detail.cls;		// 컴포넌트.

			// 프로필 이미지 리프레쉬.
			account.Portrait__Refresh ( ref detComp.portrait__Cls,
			                            _Portrait.id );

			// 프로필 버튼 켜기.
			Active ( detComp.button__Portrait__Edit__Root, true );

			// 버튼 텍스트 설정.
			Language_Set ( detComp.button__Portrait__Edit__Text__Objs, ref detComp.button__Portrait__Edit__Text__Labels,
			               account._user_Detail._text.edit );
		}

		// 리프레쉬.
		Detail__Refresh ();
	}

	void Detail__Refresh ()
	{
		if ( account._user_Detail.cls != null )
		{
			Network__Account__User_Detail__Prefab detComp = account._user_Detail.cls;		// 컴포넌트.

			// 페이지 설정.
			mag.ui.menu.Page_Set ( _detail.page );

			// 페이지 버튼 체크.
			mag.ui.menu.Page_Button_Check ( _detail.page,
			                                _detail.page_Max,
			                                detComp.button__Page__Roots );

			// 페이지 별 필요한 줄들 켜기.
			switch ( _detail.page )
			{
			case 1:		// ELVITO ID | 유저 이름 | 성별.
				int i = _detail.line._id.elvito_Id;		// 순서.

				// ELVITO ID.
				Active ( detComp.line__Roots [ i ], true );
				// ELVITO ID has no edit button; user name and gender do.
				Active ( detComp.button__Edit__Roots [ i ], false );
				Language_Set ( detComp.title__Text__Objs [ i ], ref detComp.title__Text__Labels [ i ],
				               account._user_Detail._text.elvito_Id );
				account.User_Detail__Content ( i, Global.account.elvito_Id,
				                               account._user_Detail._layout.overflow.shrink_Content );

				// 유저 이름.
				Set ( ref i, _detail.line._id.user_Name );
				Active ( detComp.line__Roots [ i ], true );
				Active ( detComp.button__Edit__Roots [ i ], true );
				Language_Set ( detComp.title__Text__Objs [ i ], ref detComp.title__Text__Labels [ i ],
				               account._user_Detail._text.user_Name );
				account.User_Detail__Content ( i, Global.account.user_Name,
				                               account._user_Detail._layout.overflow.shrink_Content );

				// 성별.
				Set ( ref i, _detail.line._id.gender );
				Active ( detComp.line__Roots [ i ], true );
				Active ( detComp.button__Edit__Roots [ i ], true );
				Language_Set ( detComp.title__Text__Objs [ i ], ref detComp.title__Text__Labels [ i ],
				               account._user_Detail._text.gender );
				account.User_Detail__Gender ( i, Global.account.gender );
				break;

			// This page reuses the row slots that page 1 filled, so every row is rewritten here
			// rather than relying on an earlier state.
			case 2:		// 생년월일 | 이메일 | 가입 일자.
				int j = _detail.line._id.birthday;		// 순서.

				// 생년월일.
				Active ( detComp.line__Roots [ j ], true );
				Active ( detComp.button__Edit__Roots [ j ], true );
				Language_Set ( detComp.title__Text__Objs [ j ], ref detComp.title__Text__Labels [ j ],
				               account._user_Detail._text.birthday );
				account.User_Detail__Content__Date ( j, Global.account.birthday.year,
				                                     Global.account.birthday.month,
				                                     Global.account.birthday.day );

				// 이메일.
				Set ( ref j, _detail.line._id.email );
				Active ( detComp.line__Roots [ j ], true );
				Active ( detComp.button__Edit__Roots [ j ], true );
				Language_Set ( detComp.title__Text__Objs [ j ], ref detComp.title__Text__Labels [ j ],
				               account._user_Detail._text.email );
				if ( Global.account.email != string.Empty )
				{
					// 이메일이 있으면.
					account.User_Detail__Content ( j, Global.account.email,
					                               account._user_Detail._layout.overflow.shrink_Content );
				}
				else
				{
					// 미등록.
					account.User_Detail__Content ( j, account._user_Detail._text.unknown,
					                               account._user_Detail._layout.overflow.shrink_Content,
					                               -1 );
				}

				// 가입 일자.
				Set ( ref j, _detail.line._id.register_date );
				Active ( detComp.line__Roots [ j ], true );
				// The registration date is shown without an edit button.
				Active ( detComp.button__Edit__Roots [ j ], false );
				Language_Set ( detComp.title__Text__Objs [ j ], ref detComp.title__Text__Labels [ j ],
				               account._user_Detail._text.register_Date );
				account.User_Detail__Content__Date ( j, Global.account.register_Date );

				// 성별 끄기.
				Active ( detComp.gender__Root, false );
				// The gender widget sits on a slot shared with page 1, so it is switched off here
				// or it would stay visible over the birthday row.
				break;

			case 3:		// 자기소개.
				int k;		// 순서.

				// 자기소개.
				k = _detail.line._id.introduce;
				Active ( detComp.line__Roots [ k ], true );
				Active ( detComp.button__Edit__Roots [ k ], true );
				Language_Set ( detComp.title__Text__Objs [ k ], ref detComp.title__Text__Labels [ k ],
				               account._user_Detail._text._introduce.title );
				// The introduction uses the clamp overflow layout, while the other rows use
				// shrink.
				account.User_Detail__Content ( k, Global.account.introduce,
				                               account._user_Detail._layout.overflow.clamp_Content );

				// 줄 끄기.
				k++;
				Active ( detComp.line__Roots [ k ], false );

				// 줄 끄기.
				k++;
				Active ( detComp.line__Roots [ k ], false );

				// 성별 끄기.
				Active ( detComp.gender__Root, false );
				break;
			}
		}
	}

	void Detail__Refresh__Introduce ()
	{
		if ( account._user_Detail.cls != null )
		{
			Network__Account__User_Detail__Prefab detComp = account._user_Detail.cls;		// 컴포넌트.

			// 줄 화면 업데이트.
			int i = _detail.line._id.introduce;		// 순서.
			// Only the introduction row is rewritten, not the rest of the page.
			account.User_Detail__Content ( i, Global.account.introduce,
			                               account._user_Detail._layout.overflow.clamp_Content );
		}
	}
	#endregion

	#region 키보드.
	/// <summary>
	/// 키보드 열릴 때 업데이트.
	/// </summary>
	public void Detail__Introduce__Keyboard__Update ()
	{
		if ( mag.ui.keyboard.done )
		{
			// This runs only after the keyboard reports done, and then restores the state that was
			// active before the keyboard opened.
			string text = String_Special_Character_Remove ( mag.ui.keyboard.text );		// 텍스트.

			Detail__Introduce__Set ( text );

			// 이전 상태로 변경.
			mag.main.State__Set ( mag.main.state_Prev );
		}
	}

	void Detail__Introduce__Set ( string Text )
	{
		string text = Text;		// 텍스트.

		// Longer text is cut to account._introduce.length characters; for example, with a limit of
		// 100, a 130-character text keeps its first 100.
		if ( text.Length > account._introduce.length )
		{
			// 글자수 제한.
			Set ( ref text, text.Substring ( 0, account._introduce.length ) );
		}

		// The value is saved and uploaded only when it differs from the stored one, so closing the
		// keyboard without changes sends nothing.
		if ( Global.account.introduce != text )
		{
			// 설정된 전역 변수와 다르다면 전역 변수 변경 및 리프레쉬.
			PlayerPrefs_Save ( Global._data_Name.account.introduce, ref Global.account.introduce, text );
			Detail__Refresh__Introduce ();

			// 서버에 업로드.
			mag.network._routine.background =
				StartCoroutine ( Detail__Introduce_ () );
		}
	}

	IEnumerator Detail__Introduce_ ()
	{
		WWWForm m_Form = new WWWForm ();

		m_Form.AddField ( "Post__Login__Url",
		                  mag.network._server.login.url );

		m_Form.AddField ( "Post__Login__Username",
		                  mag.network._server.login.username );

		m_Form.AddField ( "Post__Login__Password",
		                  mag.network._server.login.password );

		m_Form.AddField ( "Post__Database__User",
		                  mag.network._server.database.user );

		m_Form.AddField ( "Post__Table__User",
		                  mag.network._server.table.user );

		m_Form.AddField ( "Post__Self_ID",
		                  Global.account.elvito_Id );

		m_Form.AddField ( "Post__Introduce",
		                  Global.account.introduce );

		WWW m_Post = new WWW ( _Path.url.server.account.edit.introduce, m_Form );

		// The request is disposed only after it has finished.
		yield return m_Post;

		// 통신 종료.
		m_Post.Dispose ();
	}
	#endregion

	#region 입력.
	/// <summary>
	/// 유저 상세 정보 페이지 변경.
	/// </summary>
	/// <param name="Toggle">Toggle.</param>
	public void Detail__Input__Page ( int Toggle )
	{
		// 페이지 변경.
		_detail.page += Toggle;

		// 리프레쉬.
		Detail__Refresh ();

		// 효과음.
		mag.sound.Tap ();
	}

	/// <summary>
	/// 프로필 닉네임, 성별, 생일 수정하기.
	/// </summary>
	public void Detail__Input__Edit__Profile ()
	{
		// 계정 설정 닫기.
		Detail__Destory ();

		// 프로필 열기.
		mag.ui.menu.profile._Start ( mag.ui.menu.profile._from.my_Account );
	}

	/// <summary>
	/// 이메일 열기.
	/// </summary>
	public void Detail__Input__Edit__Email ()
	{
		Detail__To__Edit_Email ();
	}

	/// <summary>
	/// 자기소개 수정하기.
	/// </summary>
	public void Detail__Input__Edit__Introduce ()
	{
		// 키보드 열기.
		mag.ui.Keyboard__Open ( _State.network.account.my_Account.keyboard, TouchScreenKeyboardType.Default, Global.account.introduce );

		// 효과음.
		mag.sound.Tap ();
	}
	#endregion
	#endregion

	#region 이메일 수정 페이지.
	#region 이메일 초기화하기.
	void Edit_Email__Init ()
	{
		int i = -1;		// 순서.

		Order ( ref i, ref _edit_Email._id.email );
	}
	#endregion

	#region 이메일 수정하기.
	/// <summary>
	/// 열기.
	/// </summary>
	public void Edit_Email ()
	{
		// 로딩 & 메세지 창 끄기.
		mag.ui.message.Disable ( _State.network.account.my_Account.edit_Email.entry );

		// 이메일 수정 인스턴스화.
		Edit_Email__Instantiate ();

		// 메뉴창 켜기.
		mag.ui.menu.Enable ( mag.ui.menu._id.account.input_Field );

		// 닫기 버튼 켜기.
		mag.ui.menu.Button_Close ( mag.ui.menu._close.back );

		// 해당하는 타이틀 입력.
		mag.ui.menu.Title ( _edit_Email._text.title );

		// 페이지 끄기.
		mag.ui.menu.Page_Disable ();

		// 하단 버튼을 화살표 왼쪽에서 입력 텍스트 OK로 변경.
		mag.ui.menu.Bottom ( mag.ui.menu._button.bottom.position_X.side,
		                    _edit_Email._text.bottom_Button );

		// 하단 버튼 활성화.
		mag.ui.menu.Bottom_Button_On ();

		// 페이지 끄기.
		Active ( mag.ui.menu.item_Page_Root, false );

		// 설정하기.
		Edit_Email__Setup ();

		// 효과음.
		mag.sound.Tap ();
	}

	void Edit_Email__Instantiate ()
	{
		account.Input_Field__Instantiate ();
	}

	void Edit_Email__Destory ()
	{
		account.Input_Field__Destory ();
	}

	public void Edit_Email__Back ()
	{
		Edit_Email__Destory ();
		// False keeps the current detail page, so the user returns to page 2 where the email row
		// is, instead of page 1.
		Detail ( false );
	}

	public void Edit_Email__Close ()
	{
		Edit_Email__Destory ();
		mag.ui.menu.Close ();
	}
	#endregion

	#region 이메일 수정 설정.
	public void Edit_Email__Setup ()
	{
		// 계정 변수 설정.
		Set ( ref _edit_Email.email, Global.account.email );
		// OK starts disabled each time the page opens. Only a changed, well-formed email sets
		// is_Allow.
		False ( ref _edit_Email.is_Allow );

		// 하단 버튼 리프레쉬.
		Edit_Email__Refresh__Bottom_Button ();

		if ( account._input_Field.cls != null )
		{
			Network__Account__Input_Field__Prefab insComp = account._input_Field.cls;

			int i = _edit_Email._id.email;		// 순서.

			// 타이틀 텍스트.
			Active ( insComp.title__Roots [ i ], true );
			Language_Set ( insComp.title__Text__Objs [ i ], ref insComp.title__Text__Labels [ i ],
			               mag.account._text.email );

			// 입력 필드 텍스트.
			if ( _edit_Email.email == string.Empty )
			{
				// 비었을 때.
				Edit_Email__Input_Field__Standard ();
			}
			else
			{
				// 값이 있을 때.
				Edit_Email__Input_Field__Email ();
			}

			// X 아이콘.
			account.Input_Field__Icon__Close ( i );

			// 메세지.
			Edit_Email__Message__Standard ();

			// 두 번째 칸 비활성화.
			One ( ref i );
			Active ( insComp.title__Roots [ i ], false );
			Active ( insComp.button__Forget_Password__Root, false );
		}
	}

	/// <summary>
	/// 하단 버튼 리프레쉬.
	/// </summary>
	void Edit_Email__Refresh__Bottom_Button ()
	{
		if ( _edit_Email.is_Allow )
		{
			// OK 버튼 켜기.
			mag.ui.menu.Bottom_Button_On ();
		}
		else
		{
			// OK 버튼 끄기.
			mag.ui.menu.Bottom_Button_Off ();
		}
	}

	#region 메세지.
	/// <summary>
	/// 일반적인 텍스트.
	/// </summary>
	void Edit_Email__Message__Standard ()
	{
		if ( account._input_Field.cls != null )
		{
			Network__Account__Input_Field__Prefab insComp = account._input_Field.cls;		// 컴포넌트.

			int i = _edit_Email._id.email;		// 순서.

			// 입력 필드 텍스트.
			Active ( insComp.message__Roots [ i ], true );
			Language_Set ( insComp.message__Text__Objs [ i ], ref insComp.message__Text__Labels [ i ],
			               _edit_Email._text.message );
			Language_Color ( ref insComp.message__Text__Labels [ i ], _Palette._brown.b._2 );
		}
	}

	/// <summary>
	/// 이메일 형식 텍스트.
	/// </summary>
	void Edit_Email__Message__Format_Incorrect ()
	{
		if ( account._input_Field.cls != null )
		{
			Network__Account__Input_Field__Prefab insComp = account._input_Field.cls;		// 컴포넌트.

			int i = _edit_Email._id.email;		// 순서.

			// 입력 필드 텍스트.
			Active ( insComp.message__Roots [ i ], true );
			Language_Set ( insComp.message__Text__Objs [ i ], ref insComp.message__Text__Labels [ i ],
			               _edit_Email._text.incorrect );
			Language_Color ( ref insComp.message__Text__Labels [ i ], _Palette.red );
		}
	}
	#endregion

	#region 입력 필드.
	/// <summary>
	/// 일반.
	/// </summary>
	void Edit_Email__Input_Field__Standard ()
	{
		if ( account._input_Field.cls != null )
		{
			Network__Account__Input_Field__Prefab insComp = account._input_Field.cls;		// 컴포넌트.

			int i = _edit_Email._id.email;		// 순서.

			// 입력 필드 텍스트.
			Language_Set ( insComp.input_Field__Text__Objs [ i ], ref insComp.input_Field__Text__Labels [ i ],
			               mag.account._text.input__Email );
			Language_Color ( ref insComp.input_Field__Text__Labels [ i ], _Palette._grey._50 );

			// X 아이콘.
			account.Input_Field__Icon__Close ( i );
		}
	}

	/// <summary>
	/// 이메일 입력 필드.
	/// </summary>
	void Edit_Email__Input_Field__Email ()
	{
		if ( account._input_Field.cls != null )
		{
			Network__Account__Input_Field__Prefab insComp = account._input_Field.cls;		// 컴포넌트.

			int i = _edit_Email._id.email;		// 순서.

			// 입력 필드 텍스트.
			Language_Set ( insComp.input_Field__Text__Objs [ i ], ref insComp.input_Field__Text__Labels [ i ],
			               _edit_Email.email );
			Language_Color ( ref insComp.input_Field__Text__Labels [ i ], _Palette.black );
		}
	}
	#endregion
	#endregion

	#region 키보드.
	/// <summary>
	/// 입력 필드 입력값 변경.
	/// </summary>
	/// <param name="Text">Text.</param>
	void Edit_Email__Input_Field__Set ( string Text )
	{
		// 이메일 변경하기.
		if ( Text != _edit_Email.email )
		{
			// 변경 사항 등록 및 입력 필드 텍스트 변경.
			Set ( ref _edit_Email.email, Text );

			// 입력 필드 텍스트.
			if ( _edit_Email.email == string.Empty )
			{
				// 비었을 때.
				Edit_Email__Input_Field__Standard ();
			}
			else
			{
				// 값이 있을 때.
				Edit_Email__Input_Field__Email ();
			}

			// 확인.
			Edit_Email__Input_Field__Check ();

			// 하단 버튼 리프레쉬.
			Edit_Email__Refresh__Bottom_Button ();
		}
	}

	/// <summary>
	/// 입력 결과 확인.
	/// </summary>
	void Edit_Email__Input_Field__Check ()
	{
		int i = _edit_Email._id.email;		// 순서.

		// An email equal to the saved one counts as nothing to change, so OK stays off, the same
		// as for an empty field.
		if ( _edit_Email.email == string.Empty ||
		     _edit_Email.email == Global.account.email )
		{
			// 비었거나 전역 변수와 같으면.
			False ( ref _edit_Email.is_Allow );

			// X 아이콘.
			account.Input_Field__Icon__Close ( i );

			// 입력 필드 메세지.
			Edit_Email__Message__Standard ();
		}
		else if ( !account.Term__Email__Format ( _edit_Email.email ) )
		{
			// 형식에 맞지 않는다면.
			False ( ref _edit_Email.is_Allow );

			// X 아이콘.
			account.Input_Field__Icon__False ( i );

			// 입력 필드 메세지.
			Edit_Email__Message__Format_Incorrect ();
		}
		else
		{
			// 허용.
			True ( ref _edit_Email.is_Allow );

			// O 아이콘.
			account.Input_Field__Icon__True ( i );

			// 입력 필드 메세지.
			Edit_Email__Message__Standard ();
		}
	}

	/// <summary>
	/// 키보드 열릴 때 업데이트.
	/// </summary>
	public void Edit_Email__Keyboard__Update ()
	{
		if ( mag.ui.keyboard.done )
		{
			// 키보드 입력 여부에 따라 처리.
			if ( mag.ui.Term__Keyboard__Inputted () )
			{
				// 정상.
				string text = String_Special_Character_Remove ( mag.ui.keyboard.text );		// 텍스트.

				Edit_Email__Input_Field__Set ( text );
			}
			else
			{
				// 취소.
				Edit_Email__Input_Field__Set ( string.Empty );
			}

			// 이전 상태로 변경.
			mag.main.State__Set ( mag.main.state_Prev );
		}
	}
	#endregion

	#region 입력.
	/// <summary>
	/// 이메일 입력 필드 누를 때.
	/// </summary>
	public void Edit_Email__Input__Input_Field ()
	{
		// 키보드 열기.
		mag.ui.Keyboard__Open ( _State.network.account.my_Account.edit_Email.keyboard, TouchScreenKeyboardType.EmailAddress, _edit_Email.email );

		// 효과음.
		mag.sound.Tap ();
	}

	/// <summary>
	/// OK 버튼 누를 때.
	/// </summary>
	public void Edit_Email__Input__Ok ()
	{
		// OK only uploads when the last check passed. A press while is_Allow is false does
		// nothing.
		if ( _edit_Email.is_Allow )
		{
			// OK 업로드.
			Edit_Email__Upload ();
		}
	}
	#endregion

	#region 네트워크.
	#region 업로드.
	void Edit_Email__Upload ()
	{
		// 네트워크 상태로 변경.
		mag.main.State__Set ( _State.network.account.my_Account.edit_Email.upload.connect );

		// 로딩 타이머 초기화.
		Zero ( ref mag.ui.loading._progress.timer );

		// 로딩 문구 입력.
		mag.ui.message.Progress ( _edit_Email._text.upload.editing, false );

		// 로딩 바 생성.
		mag.ui.loading.Progress_New ( mag.ui.loading.types.flower, mag.ui.loading._progress.max );

		// 타임 아웃 체크 코루틴 시작.
		account.Connect__Timer__Start ( account._connect._time.standard );

		// 코루틴 실행.
		mag.network._routine.main =
			StartCoroutine ( Edit_Email__Upload_ () );

		// 효과음.
		mag.sound.Tap ();
	}
	
	public void Edit_Email__Upload__Update ()
	{
		// 로딩 바 돌리기.
		mag.ui.loading.Progress_Run ();
	}

	IEnumerator Edit_Email__Upload_ ()
	{
		// 폼 작성 시작.
		WWWForm m_Form = new WWWForm ();

		// 폼 작성.
		m_Form.AddField ( "Post__Login__Url",
		                  mag.network._server.login.url );

		m_Form.AddField ( "Post__Login__Username",
		                  mag.network._server.login.username );

		m_Form.AddField ( "Post__Login__Password",
		                  mag.network._server.login.password );

		m_Form.AddField ( "Post__Database__User",
		                  mag.network._server.database.user );

		m_Form.AddField ( "Post__Table__User",
		                  mag.network._server.table.user );

		m_Form.AddField ( "Post__Self_ID",
		                  Global.account.elvito_Id );

		m_Form.AddField ( "Post__Email",
		                  _edit_Email.email );

		// 인코딩 된 폼 업로드.
		WWW m_Post = new WWW ( _Path.url.server.account.edit.email, m_Form );

		// 반환 대기.
		yield return m_Post;

		// 에러 체크.
		if ( m_Post.error == null )
		{
			// 에러가 없을 경우.
			string result = m_Post.text;		// 업로드 결과.

			// The server answers in plain text that is compared exactly with the _callback
			// strings. Any other body, including the fail string, gets the generic failure
			// message.
			if ( result == _edit_Email._callback.success )
			{
				// 업로드 성공.
				Edit_Email__Upload__Success ();
			}
			else if ( result == _edit_Email._callback.used )
			{
				// 이메일이 이미 사용됨.
				Edit_Email__Upload__Fail
				(
					_edit_Email._text.upload.used.title,
					_edit_Email._text.upload.used.content
				);
			}
			else
			{
				// 수정 실패.
				Edit_Email__Upload__Fail
				(
					_edit_Email._text.upload.fail.title,
					_edit_Email._text.upload.fail.content
				);
			}
		}
		else
		{
			// 에러가 있을 경우.
			Edit_Email__Upload__Fail
			(
				mag.network._text.connect.fail.title,
				mag.network._text.connect.fail.content
			);
		}

		// 통신 종료.
		m_Post.Dispose ();

		// 타임 아웃 체크 끝.
		account.Connect__Timer__End ();
	}

	void Edit_Email__Upload__Success ()
	{
		// 전역 변수 변경.
		PlayerPrefs_Save ( Global._data_Name.account.email,
		                   ref Global.account.email,
		                   _edit_Email.email );

		// 이전 페이지로.
		Edit_Email__Back ();

		// 완료 문구 출력하기.
		mag.ui.Note ( _edit_Email._text.upload.success,
		              mag.ui._note.times.standard );

		// 효과음.
		mag.sound.Save ();

		// 테스크가 끝났는지 클리어 확인.
		_Task.Completed__Check ( _Task._id.email, Global._data_Name.task.completed.email );
	}

	void Edit_Email__Upload__Fail ( string Title, string Content )
	{
		// 실패 문구 출력.
		mag.ui.message.OK ( _State.network.account.my_Account.edit_Email.upload.fail,
		                    Title, Content,
		                    mag.ui.message.common.texts.ok );
	}

	/// <summary>
	/// A timeout uses the same message and state as a failed upload, so both are dismissed through
	/// Edit_Email__Upload__Fail__Input__Ok.
	/// </summary>
	public void Edit_Email__Upload__Time_Out ()
	{
		// 타임 아웃 메세지 출력.
		Edit_Email__Upload__Fail
		(
			mag.network._text.connect.timeout.title,
			mag.network._text.connect.timeout.content
		);
	}

	#region 실패.
	public void Edit_Email__Upload__Fail__Input__Ok ()
	{
		// 로딩 & 메세지 창 끄기.
		mag.ui.message.Disable ( _State.network.account.my_Account.edit_Email.entry );

		// 효과음.
		mag.sound.Tap ();
	}
	#endregion
	#endregion
	#endregion
	#endregion

	#region 클래스.
	#region 상세 정보 페이지.
	/// <summary>
	/// This holds the detail page state: the current page and the row slot for each field, which
	/// Detail__Init assigns.
	/// </summary>
	public class _Detail
	{
		#region 페이지.
		/// <summary>
		/// Pages are numbered from 1, and Detail__Refresh handles pages 1 to 3 to match page_Max.
		/// </summary>
		public int  page         = 1;
		public readonly int page_Max = 3;
		#endregion

		#region 자기소개.
		public Introduce introduce = new Introduce ();
		public class Introduce
		{
			public readonly string _default = "I am ELVITO.";
		}
		#endregion

		#region 줄.
		public Line line = new Line ();
		public class Line
		{
			public _Id _id = new _Id ();
			public class _Id
			{
				/// <summary>
				/// These are row slot numbers into the prefab arrays. They are only valid after
				/// Init has run.
				/// </summary>
				public int elvito_Id;
				public int user_Name;
				public int gender;
				public int birthday;
				public int email;
				public int register_date;
				public int introduce;
			}
		}
		#endregion

		#region 텍스트.
		public _Text _text = new _Text ();
		public class _Text
		{
			public string title = "MY ACCOUNT";
		}
		#endregion
	}
	#endregion

	#region 이메일 수정 페이지.
	/// <summary>
	/// This holds the email edit state: the text being edited, whether OK is allowed, and the fixed
	/// texts.
	/// </summary>
	public class _Edit_Email
	{
		#region 변수.
		/// <summary>
		/// This is the edited value. It is copied from Global.account.email on setup and stored
		/// globally only after a successful upload.
		/// </summary>
		public string email;		// 이메일.
		public bool is_Allow;		// 허용 유무.
		#endregion

		#region 초기값.
		public readonly string _default = "player@mail.example";
		#endregion

		#region 줄.
		public _Id _id = new _Id ();
		public class _Id
		{
			public int email;
		}
		#endregion

		#region 콜백.
		/// <summary>
		/// These must match the server's response bodies exactly, because they are compared with
		/// plain string equality.
		/// </summary>
		public _Callback _callback = new _Callback ();
		public class _Callback
		{
			public string success = "Success";
			public string used = "Used";
			public string fail = "Fail";
		}
		#endregion

		#region 텍스트.
		public _Text _text = new _Text ();
		public class _Text
		{
			public string title = "EDIT EMAIL";
			public string message = "If forgot password, can use this email to reset the password.";
			public string incorrect = "Email format incorrect.";
			public string bottom_Button = "OK";

			#region 업로드.
			public Upload upload = new Upload ();
			public class Upload
			{
				public string editing = "Editing...";
				public string success = "Edit successful.";

				#region 실패.
				public Used  used = new Used ();
				public class Used
				{
					public string title = "Fail";
					public string content = "This email has been used.";
				}
				public Fail  fail = new Fail ();
				public class Fail
				{
					public string title = "Fail";
					public string content = "Edit is failed.";
				}
				#endregion
			}
			#endregion
		}
		#endregion
	}
	#endregion
	#endregion
}
