using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// a stand-in allocator for the recognisers: counts the nextGesture messages it is sent
public class gesture_receiver : MonoBehaviour
{
	public int count;
	void nextGesture() { count++; }
}

public class GestureTests
{
	static gesture_receiver Allocator()
	{
		EngineHost.Reset();
		return new GameObject("allocator").AddComponent<gesture_receiver>();
	}

	static T Recogniser<T>() where T : MonoBehaviour
	{
		T script = new GameObject(typeof(T).Name).AddComponent<T>();
		script.SendMessage("receiveGameObjectName", "allocator");
		EngineHost.Play();
		return script;
	}

	[Fact]
	public void up_and_down_left_strokes_reach_their_allocator_and_the_wrong_way_does_not()
	{
		gesture_receiver allocator = Allocator();
		Recogniser<up>();
		EngineHost.Stroke(new Vector2(100, 100), new Vector2(100, 130), new Vector2(102, 170), new Vector2(102, 200));
		Assert.Equal(1, allocator.count);
		EngineHost.Stroke(new Vector2(100, 200), new Vector2(100, 170), new Vector2(100, 130), new Vector2(100, 100));
		Assert.Equal(1, allocator.count);

		allocator = Allocator();
		Recogniser<down_left>();
		EngineHost.Stroke(new Vector2(200, 200), new Vector2(200, 170), new Vector2(160, 168), new Vector2(120, 166));
		Assert.Equal(1, allocator.count);
		EngineHost.Stroke(new Vector2(200, 200), new Vector2(200, 170), new Vector2(240, 168), new Vector2(280, 166));
		Assert.Equal(1, allocator.count);

		// a left stroke that strays far up after its move is not a left
		allocator = Allocator();
		Recogniser<left>();
		EngineHost.Stroke(new Vector2(400, 240), new Vector2(360, 240), new Vector2(320, 240), new Vector2(320, 320), new Vector2(300, 330));
		Assert.Equal(0, allocator.count);
	}

	// every recogniser the gesture rows use: its own stroke passes, the same stroke drawn backwards does not; also on a
	// phone at 100 frames a second, where every other frame runs no physics step
	[Fact]
	public void each_of_the_ten_recognisers_takes_its_own_stroke_and_not_the_stroke_drawn_backwards()
	{
		foreach (float frame in new[] { 0.02f, 0.01f })
		foreach (string gesture in StageBuilder.Gestures)
		{
			gesture_receiver allocator = Allocator();
			EngineHost.FrameTime(frame);
			GameObject recogniser = new GameObject(gesture);
			recogniser.AddComponent(System.Type.GetType(gesture + ", Assembly-CSharp"));
			recogniser.SendMessage("receiveGameObjectName", "allocator");
			EngineHost.Play();
			Vector2[] stroke = Program.Stroke(gesture);
			EngineHost.Stroke(stroke);
			Assert.True(allocator.count == 1, gesture + " " + frame);
			System.Array.Reverse(stroke);
			EngineHost.Stroke(stroke);
			Assert.True(allocator.count == 1, gesture + " backwards " + frame);
		}
	}
}
