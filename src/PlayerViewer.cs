using UnityEngine;
using UnityEngine.UI;

public class PlayerViewer : MonoBehaviour
{
	/// <summary>
	/// Unity calls Start once, before this component's first Update.
	/// </summary>
	private void Start()
	{
	}

	/// <summary>
	/// Unity calls Update once per rendered frame while the component and its GameObject are
	/// active.
	/// </summary>
	private void Update()
	{
	}

	/// <summary>
	/// The int parameter matches Dropdown.onValueChanged, which passes the index of the newly
	/// selected option.
	/// </summary>
	private void OnSexChanged(int value)
	{
	}

	/// <summary>
	/// The signature matches InputField.onEndEdit, which passes the field's final text.
	/// </summary>
	private void OnInputEndEdit(string text)
	{
	}

	/// <summary>
	/// The bool parameter matches Toggle.onValueChanged, which passes the toggle's new isOn state.
	/// </summary>
	private void OnInBattleChanged(bool value)
	{
	}

	private void OnIsMovingChanged(bool value)
	{
	}

	private void OnIsRidingChanged(bool value)
	{
	}

	private void OnIsSittingChanged(bool value)
	{
	}

	private void OnIsDeadChanged(bool value)
	{
	}

	private void OnIsJumpingChanged(bool value)
	{
	}

	private void OnDirectionChanged(int value)
	{
	}

	/// <summary>
	/// Takes no arguments, matching the listeners that Button.onClick invokes.
	/// </summary>
	private void OnHelloClick()
	{
	}

	private void OnBlockClick()
	{
	}

	private void OnHitClick()
	{
	}

	private void OnOneHandAttackClick()
	{
	}

	private void OnTwoHandAttackClick()
	{
	}

	private void OnMagicAttackClick()
	{
	}

	private void OnRangeAttackClick()
	{
	}

	/// <summary>
	/// The float parameter matches Slider.onValueChanged, which passes the slider's new value.
	/// </summary>
	private void OnColorPartChanged(float value)
	{
	}

	private void OnColorChanged(float value)
	{
	}

	/// <summary>
	/// Unity serializes public fields and shows them in the Inspector, so values set in the scene
	/// replace the defaults.
	/// </summary>
	public int frameRate;

	public Dropdown dropdown_Sex;

	public Dropdown dropdown_Direction;

	public InputField inputField_Body;

	public InputField inputField_Hair;

	public InputField inputField_Clothes;

	public InputField inputField_Helm;

	public InputField inputField_Wrist;

	public InputField inputField_Boots;

	public InputField inputField_Weapon;

	public GameObject gameObject_Normal;

	public GameObject gameObject_Battle;

	public Toggle toggle_InBattle;

	public Toggle toggle_IsMoving;

	public Toggle toggle_IsRiding;

	public Toggle toggle_IsSitting;

	public Toggle toggle_IsDead;

	public Toggle toggle_IsJumping;

	public Button button_Hello;

	public Button button_Block;

	public Button button_Hit;

	public Button button_Attack_OneHand;

	public Button button_Attack_TwoHand;

	public Button button_Attack_Magic;

	public Button button_Attack_Range;

	private const int renderTextureSize = 2048;

	public RawImage rawImage_Role;

	public RawImage rawImage_ColorTable;

	public Text text_ColorPart;

	public Slider slider_ColorPart;

	public Slider slider_ColorR;

	public Slider slider_ColorG;

	public Slider slider_ColorB;

	public SpriteRenderer spriteRenderer_Body;

	public SpriteRenderer spriteRenderer_Hair;

	public SpriteRenderer spriteRenderer_Clothes;

	public SpriteRenderer spriteRenderer_Helm;

	public SpriteRenderer spriteRenderer_Wrist;

	public SpriteRenderer spriteRenderer_Boots;

	public SpriteRenderer spriteRenderer_Weapon;

	/// <summary>
	/// In this three-level jagged array each inner array is a separate object, so lengths can
	/// differ per index and entries stay null until assigned.
	/// </summary>
	private RenderTexture[][][] combinedTextures;

	/// <summary>
	/// Private fields without SerializeField are not serialized by Unity, so this starts null.
	/// </summary>
	private RoleController role;

	private Texture2D texture_ColorTable;
}
