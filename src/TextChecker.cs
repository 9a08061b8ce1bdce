using System.Text.RegularExpressions;

public class TextChecker {
	/// <summary>
	/// 全角
	/// </summary>
	public const string FullWidth = @"[^\x00-\xFF]";
	/// <summary>
	/// 字母或数字
	/// </summary>
	public const string AlphaNumeric = @"^[a-zA-Z0-9]*$";
	/// <summary>
	/// 字母
	/// </summary>
	public const string Alphabetic = @"^[a-zA-Z]*$";
	/// <summary>
	/// 数字
	/// </summary>
	public const string Digits = @"^[0-9]*$";
	/// <summary>
	/// 邮箱
	/// </summary>
	public const string Emails = @"^([a-zA-Z0-9._%-]+@[a-zA-Z0-9.-]+\.[a-zA-Z]{2,4})*$";
	/// <summary>
	/// IP地址
	/// </summary>
	public const string IPAddress = @"^((?:(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)\.){3}(?:25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?))*$";
	/// <summary>
	/// 中文
	/// </summary>
	public const string Chinese = @"[\u4E00-\u9FA5]";
	/// <summary>
	/// 账号
	/// </summary>
	public const string Account = @"^[a-zA-Z0-9@]*$";
	/// <summary>
	/// 密码
	/// </summary>
	public const string Passwords = @"^\w*$";
	/// <summary>
	/// 【2-6位】中文汉字、UTF-8+"_"+数字+字母，账号规则字体只能为中文、数字、大小写字母、 下划线 
	/// </summary>
	public const string Name = @"^[\u4E00-\u9FA5a-zA-Z0-9_]*$";
	/// <summary>
	/// 根据正则匹配输入,字符串：str
	/// </summary>
	public static bool Check(string input, string pattern, int minLength = 0, int maxLength = 0) {
		int length = GetLength(input);
		if (length < minLength)
			return false;
		if (maxLength > 0 && length > maxLength)
			return false;

		return Regex.IsMatch(input, pattern, RegexOptions.None);
	}
	public static int GetLength(string text) {
		if (text == null)
			return 0;

		int length = 0;
		foreach (int value in text) {
			length += value == 0x0A ? 0 : 1;
		}
		return length;
	}

}
