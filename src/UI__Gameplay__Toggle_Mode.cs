/*
 * Switches the gameplay screen into and out of a toggle mode. _Start acts only when
 * gp.Term__Instrument() is false; it hides the gameplay UI, sets the toggle state, shows the
 * colour overlay and refreshes tiles. Close restores the active state, the UI and free candy, and
 * turns the overlay off again. Refresh gives the toggle button the "on" alpha in the same case
 * where _Start would act, and the "off" alpha otherwise.
 */
using UnityEngine;

public class UI__Gameplay__Toggle_Mode : MyBehaviour {

	//매니저 참조
	public Manager mag;
	public UI__Gameplay gp;

	//색상 변경 일괄 적용용
	public readonly Color tile_Color = new Color(0f, 1f, 0f, 0.5f);
	private const float bg_Alpha = 0f;

	public void Refresh() {
		if(!gp.Term__Instrument()) {
			Sprite_Alpha(ref gp.storage.button_Toggle_Mode_Sprite, mag.ui.button.alpha.on);
		}
		else {
			Sprite_Alpha(ref gp.storage.button_Toggle_Mode_Sprite, mag.ui.button.alpha.off);
		}
	}

	public void _Start() {
		if(!gp.Term__Instrument()) {
			gp.window.Disable();
			mag.ui.gameplay.free_Candy.Disable();
			mag.main.State__Set(_State.gameplay.toggle);

			UI_Enable(false);
			// An X scale of -1 mirrors the toggle button while the mode is on; Close puts it back
			// to 1.
			ScaleSetX(gp.storage.button_Toggle_Mode_Obj , -1f);

			True(gp.color_Root);
			// The overlay root becomes visible, but its sprite alpha is 0, so it starts fully
			// transparent.
			Sprite_Alpha(ref gp.color_Sprite, bg_Alpha);

			mag.tile.Change__Refresh();
		}
	}

	public void Close() { 
		mag.main.State__Set(_State.gameplay.active);

		UI_Enable(true);
		mag.tile.Change__Refresh();
		mag.ui.gameplay.free_Candy._Start();
		ScaleSetX(gp.storage.button_Toggle_Mode_Obj , 1f);

		False(gp.color_Root);
	}

	private void UI_Enable(bool Is_Enable = true) {
		int dressing_State = 0;
		if(mag.character.state.term.Special(mag.player.state)) {
			Set(ref dressing_State, mag.player.__state.special);
		}
		else {
			Set(ref dressing_State, mag.player.__state.standard);
		}

		gp.Enable__Coord(Is_Enable);

		Active(gp.storage.button_Hide_Obj, Is_Enable);
		Active(gp.storage.button_Weather_Obj, Is_Enable);
		Active(gp.storage.button_Period_Obj, Is_Enable);
		Active(gp.storage.button_Background_Obj, Is_Enable);
		Active(gp.storage.button_Edit_Mode_Obj, Is_Enable);		
		Active(gp.storage.button_Toggle_Obj, Is_Enable);
	
		Active(gp.storage.button_Root, Is_Enable);
		Active(gp.button_Zoom_Root, Is_Enable);
		Active(mag.ui.gameplay_Control, Is_Enable);

		gp.Menu__Enable(Is_Enable);
		gp.Clock__Enable(Is_Enable);
		gp.Battery__Enable(Is_Enable);

		// The toolbar is shown or hidden only in the standard dressing state. In the special state
		// it is left as it was, both when entering and when leaving.
		if(dressing_State==mag.player.__state.standard) {
			gp.Enable__Toolbar(Is_Enable);
		}
		Active(gp.button_Network_Obj, Is_Enable);

		//사운드
		mag.sound.Tap();		
	}
}
