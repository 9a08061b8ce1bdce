using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class NonBreakingSpace : MonoBehaviour
{
	
	
	public static readonly string no_breaking_space = System.Convert.ToChar(160).ToString();
	

	protected Text text = null;

	void Awake()
	{
		
	}

	public void OnTextChange()
	{
		
	}
}
