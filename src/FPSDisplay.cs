/*
 * Overlays a smoothed frame time, frame rate and allocated and reserved memory in the top-left
 * corner; Update smooths the frame time that OnGUI draws each GUI pass.
 */
using System;
using UnityEngine;

public class FPSDisplay : MonoBehaviour
{
	float deltaTime = 0.0f;

	//set the framerate for testing
	public int target = 60;

	void Start()
	{
		Application.targetFrameRate = target;
	}

	void Update()
	{
		// Moves the average 10% toward each frame's unscaled time, e.g. an average of 0.016 and a
		// 0.026 frame give 0.017.
		deltaTime += (Time.unscaledDeltaTime - deltaTime) * 0.1f;
	}

	void OnGUI()
	{
		int w = Screen.width, h = Screen.height;

		GUIStyle style = new GUIStyle();

		Rect rect = new Rect(0, 0, w, h * 2 / 100);
		style.alignment = TextAnchor.UpperLeft;
		// Font size is 4% of screen height, e.g. 1080 gives 43.
		style.fontSize = h * 2 / 50;
		style.normal.textColor = new Color(0.0f, 0.0f, 0.0f, 1.0f);
		float ms = deltaTime * 1000.0f;
		float fps = 1.0f / deltaTime;
		string text = string.Format("{0:0.0} ms ({1:0.} fps)", ms, fps);
		float allocatedMB = UnityEngine.Profiling.Profiler.GetTotalAllocatedMemoryLong() / 1024 / 1024f;
		float reservedMB = UnityEngine.Profiling.Profiler.GetTotalReservedMemoryLong() / 1024 / 1024f;
		string text_line2 = string.Format("A：{0:0.0} MB, R：{1:0.0} MB", allocatedMB, reservedMB);
		GUI.Label(rect, text+Environment.NewLine+ text_line2);
	}
}
