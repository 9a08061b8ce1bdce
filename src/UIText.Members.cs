/// <summary>
/// The members of UIText that UIText.cs uses and does not declare.
/// </summary>
public partial class UIText {
    /// <summary>
    /// The text as set, before links and quads are taken out of it.
    /// </summary>
    private string SourceText;
    /// <summary>
    /// The text after its sprite tags are replaced.
    /// </summary>
    private string outputText;
    private object m_spriteAsset;
    /// <summary>
    /// Whether a quad had no size of its own.
    /// </summary>
    private bool big;
    /// <summary>
    /// A link whose href holds storyId=value is kept only when value equals this.
    /// </summary>
    public string storyId;
    /// <summary>
    /// A link whose href holds tplid=value is shown coloured only when value equals this.
    /// </summary>
    public string templeId;
}
