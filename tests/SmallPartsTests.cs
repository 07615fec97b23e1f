/*
 * Checks the small UI and effect scripts (slider label, tilting window, timer bar, canvas-scaled
 * collider, sliding row and random animator speed) by adding each to a fresh object and playing
 * frames, and also checks the share plugin wrappers. For the plugin, standard output is redirected
 * at the file-descriptor level, so lines printed by native code are captured along with managed
 * ones.
 */
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SmallPartsTests : SceneTest
{
	[Fact]
	public void SliderLabelShowsThePercent()
	{
		ShowSliderValue label = Make("label").AddComponent<ShowSliderValue>();
		// 0.456 is expected to round to "46%".
		label.UpdateLabel(0.456f);
		Assert.Equal("46%", label.GetComponent<Text>().text);
	}

	[Fact]
	public void TiltWindowTurnsTowardTheMouseWithinItsRange()
	{
		GameObject window = Make("window");
		window.transform.localRotation = Quaternion.Euler(0f, 90f, 0f);
		window.AddComponent<TiltWindow>();
		// Starting from a 90-degree y turn, this far mouse position is expected after 3 seconds to
		// leave the window at x 357 and y 95.
		Input.mousePosition = new Vector3(2000f, 900f, 0f);
		Play(3f);
		Vector3 angles = window.transform.localRotation.eulerAngles;
		Assert.Equal(357f, angles.x, 2);
		Assert.Equal(95f, angles.y, 2);
	}

	[Fact]
	public void TimerBarFillsThenStops()
	{
		TimerHandler timer = Make("timer").AddComponent<TimerHandler>();
		timer.timerBar = Make("bar").AddComponent<Image>();
		timer.timerBar.fillAmount = 0f;
		// At a changingTime of 0.5 the bar is at 0.5 after one second; by 2.5 seconds it has
		// reached 1, with a little overshoot allowed, and the script has disabled itself.
		timer.changingTime = 0.5f;
		Play(1f);
		Assert.Equal(0.5f, timer.timerBar.fillAmount, 3);
		Play(1.5f);
		Assert.False(timer.enabled);
		Assert.InRange(timer.timerBar.fillAmount, 1f, 1.01f);
	}

	[Fact]
	public void ColliderTakesTheCanvasScaleAtStartAndAfterAResize()
	{
		setResulation resize = Make("scaler").AddComponent<setResulation>();
		resize.WorldObject = Make("world").transform;
		resize.CanvasObject = Make("canvas").transform;
		resize.CanvasObject.localScale = new Vector3(2f, 2f, 2f);
		Play(0.1f);
		Assert.Equal(2f, resize.WorldObject.localScale.x);
		// The new canvas scale is only taken once Screen.width changes.
		resize.CanvasObject.localScale = new Vector3(3f, 3f, 3f);
		Play(0.1f);
		Assert.Equal(2f, resize.WorldObject.localScale.x);
		Screen.width = 1024;
		Play(0.1f);
		Assert.Equal(3f, resize.WorldObject.localScale.x);
	}

	[Fact]
	public void RowOfObjectsSlidesInOneByOne()
	{
		moveObjects row = Make("row").AddComponent<moveObjects>();
		row.prefebObj = Make("tile");
		row.parentobj = Make("parent");
		row.startPoint = Make("start").transform;
		Play(1.1f);
		Assert.Equal(4, row.parentobj.GetComponentsInChildren<Transform>().Length);
		Play(13f);
		float[] xs = row.parentobj.GetComponentsInChildren<Transform>().Skip(1).Select(t => t.position.x).ToArray();
		// After 1.1 seconds the parent holds itself plus 3 children; after 14.1 seconds it holds
		// 25 children, spaced 55 apart from -310 to 1010.
		Assert.Equal(Enumerable.Range(0, 25).Select(i => -310f + 55f * i), xs);
	}

	[Fact]
	public void AnimatorsGetARandomSpeed()
	{
		Animator[] animators = { Make("fish").AddComponent<Animator>(), Make("bird").AddComponent<Animator>() };
		animators[0].gameObject.AddComponent<animationSpeed>();
		animators[1].gameObject.AddComponent<animationWait>();
		Host.Frame(1f / 60f);
		Assert.All(animators, a => { Assert.InRange(a.speed, 0.7f, 2f); Assert.NotEqual(1f, a.speed); });
	}

	/// <summary>
	/// libc is loaded by its Linux file name, so these calls need a Linux host.
	/// </summary>
	[DllImport("libc.so.6")] static extern int dup(int fd);
	[DllImport("libc.so.6")] static extern int dup2(int fd, int fd2);

	/// <summary>What the four wrappers print, the native bridge's lines among them, on that player.</summary>
	static string CallThePluginOn(RuntimePlatform platform)
	{
		Application.platform = platform;
		string file = Path.GetTempFileName();
		// fd 1 is copied first so it can be put back; dup2 then points fd 1 at the temporary file,
		// and it is restored before the stream is disposed and read.
		int stdout = dup(1);
		using (FileStream output = new FileStream(file, FileMode.Create)) {
			dup2((int)output.SafeFileHandle.DangerousGetHandle(), 1);
			MyPlugin.PostTweet();
			MyPlugin.PostToFBWall();
			MyPlugin.SendFeedback();
			MyPlugin.PlayVideo();
			dup2(stdout, 1);
		}
		string said = File.ReadAllText(file);
		File.Delete(file);
		return said;
	}

	[Fact]
	public void ShareFeedbackAndVideoReachTheNativeBridgeOnIOSOnly()
	{
		string said = CallThePluginOn(RuntimePlatform.IPhonePlayer);
		foreach (string asked in new[] { "post a tweet", "post to the Facebook wall", "send feedback", "play the video" }) Assert.Contains("iOS bridge: " + asked + "\n", said);
		// On another platform the same calls must print no bridge lines.
		Assert.DoesNotContain("iOS bridge", CallThePluginOn(RuntimePlatform.LinuxPlayer));
	}
}
