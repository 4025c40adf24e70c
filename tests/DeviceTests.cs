using UnityEngine;
using Xunit;

// The device stand-ins as the game uses them, from the start: the camera backdrop (a back and a front camera,
// the permission asked for on the first toggle) and a voice message recorded in a multiplayer room.
public class DeviceTests
{
	[Fact]
	public void The_Camera_Backdrop_Turns_On_Once_Allowed_And_Switches_Cameras()
	{
		Manager mag = Game.Play();
		var camera = mag.bg.camera;
		var window = mag.ui.gameplay.window;

		// Storage, its camera button, the window's toggle: the permission is asked, then the backdrop fades in.
		Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Root), 0);
		Host.Touch(Host.Path(mag.ui.gameplay.storage.button_Camera_Obj), 0);
		Host.Touch(Host.Path(window.button_Camera_Toggle_Obj), 0);
		Assert.True(Game.RunUntil(() => camera._camera.step == camera._camera._step.on, 120), "the backdrop did not turn on");
		var first = (WebCamTexture)camera.ui_Texture.mainTexture;
		Assert.True(first.isPlaying && camera.texture_Obj.activeInHierarchy);
		Assert.Equal("UI_Gameplay_Toggle_On", window.button_Camera_Toggle_Sprite.spriteName);

		// The other choice: the first camera stops and the other one plays.
		Host.Touch(Host.Path(window.button_Camera_Choice_Objs[1]), 0);
		Assert.True(Game.RunUntil(() => camera.ui_Texture.mainTexture != first && camera._camera.step == camera._camera._step.on, 120), "the camera did not switch");
		var second = (WebCamTexture)camera.ui_Texture.mainTexture;
		Assert.False(first.isPlaying);
		Assert.True(second.isPlaying);
		Assert.NotEqual(first.deviceName, second.deviceName);
	}

	[Fact]
	public void Holding_The_Voice_Button_In_A_Room_Sends_A_Voice_Message()
	{
		PhotonNetwork.Reset();
		Manager mag = Game.Play();
		Game.HostRoom(mag);

		// A second and a half held: the recording is sent and the chat lists it.
		var chat = mag.multi.chat;
		Host.Touch(Host.Path(mag.ui.gameplay.button_Voice_Root), 90);
		Assert.True(Game.RunUntil(() => chat.messages.Count > 0, 10), "no message was sent");
		Assert.Equal(chat._message.type.voice, chat.messages[0].type);
		Assert.EndsWith("01", chat.messages[0].content);
		Assert.NotEmpty(chat.voices[0].sample);
	}
}
