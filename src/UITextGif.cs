/*
 * Cycles a Text through texts, one entry each interval seconds.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class UITextGif : MonoBehaviour {
	public string[] texts;
	public float interval = 0.33f;
	private Text baseText;
	private int index = 0;
    private float updateTime = 0;

	public Text text {
		get { return baseText; }
	}

	private void Start() {
		if (texts == null || texts.Length == 0)
			return;

		// With texts empty at Start, baseText stays null and Update never acts.
		baseText = GetComponent<Text>();
		updateTime = Time.time;
	}

	private void Update() {
		if (texts == null || texts.Length == 0 || baseText == null)
			return;

		if (updateTime < Time.time) {
			// Advancing by interval, not to Time.time, catches up one entry per frame after a
			// stall.
			updateTime += interval;
			index %= texts.Length;
			baseText.text = texts[index++];
		}
	}
}
