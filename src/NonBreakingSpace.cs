/*
 * Swaps each plain space in the attached Text for a non-breaking one whenever its vertices go
 * dirty.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class NonBreakingSpace : MonoBehaviour
{
	
	
	public static readonly string no_breaking_space = System.Convert.ToChar(160).ToString();
	

	protected Text text = null;

	void Awake()
	{
		text = GetComponent<Text>();
		text.RegisterDirtyVerticesCallback(OnTextChange);
	}

	public void OnTextChange()
	{
		// Once replaced, later calls find no space and assign nothing.
		if (text.text.Contains(" "))
			text.text = text.text.Replace(" ", no_breaking_space);
	}
}
