/*
 * Plays a numbered texture sequence on a RawImage. ContinuedPlay stores the sequence and shows its
 * first frame, and Update adds up frame time and calls ChangeTexture once per interval.
 * ChangeOrder loads the texture named by the root plus the order modulo the frame count. A finite
 * loop count ends playback and calls the Lua callback.
 */
using LuaInterface;
using UnityEngine;
using UnityEngine.UI;

public class UIRawImageEx : RawImage {
	[SerializeField] public bool isContinued;
	[SerializeField] public int TextureCount;
	[SerializeField] public float changeInterval;

	private string rootName;
	private int nowOrder;
	private int startOrder;
	private int loopTimes;
	private float playTime;
	private LuaFunction luaCallBack;

	//连续播放图片
	/// <summary>
	/// 连续播放图片
	/// </summary>
	/// <param name="root">材质根名称</param>
	/// <param name="startOrder">开始材质序号</param>
	/// <param name="maxOrder">最大材质序号</param>
	/// <param name="interval">切换间隔</param>
	/// <param name="loopTimes">循环播放次数</param>
	public void ContinuedPlay(string root, int startOrder, int maxOrder, float interval, int loopTimes = -1) {
		this.rootName = root;
		this.startOrder = startOrder;
		this.TextureCount = maxOrder;
		this.changeInterval = interval;
		this.loopTimes = loopTimes;
		// Resets the timer so the first frame stays on screen for a full interval.
		StopChangeTexture();
		ChangeOrder(startOrder);
		isContinued = true;
	}

	/// <summary>
	/// 设置循环播放回调
	/// </summary>
	public void SetLoopEndCallBack(LuaFunction function) {
		luaCallBack = function;
	}

	/// <summary>
	/// 停止播放
	/// </summary>
	public void StopChangeTexture() {
		isContinued = false;
		playTime = 0;
	}

	/// <summary>
	/// 切换下个材质
	/// </summary>
	public void ChangeTexture() {
		nowOrder++;

		//循环次数已经达到限制
		if (loopTimes != -1 && nowOrder > (startOrder + (loopTimes + 1) * TextureCount - 1)) {
			//停止播放
			StopChangeTexture();
			//调用回调
			if (luaCallBack != null) {
				luaCallBack.Call();
			}
			return;
		}

		if (loopTimes == -1 && nowOrder > (startOrder + TextureCount - 1)) {
			nowOrder = startOrder;
		}

		ChangeOrder(nowOrder);
	}

	/// <summary>
	/// 切换材质
	/// </summary>
	public void ChangeOrder(int order) {
		nowOrder = order;
		// The modulo wraps the name: start 2 with count 4 loads suffixes 2, 3, 0, 1.
		texture = AppConst.GetResource<Texture>(rootName + (nowOrder % TextureCount), AppConst.ImagePath);
	}

	private void Update() {
		// A sequence of one frame or fewer never advances.
		if (!isContinued || TextureCount <= 1)
			return;
		playTime += Time.deltaTime;
		if (playTime > changeInterval) {
			playTime = 0;
			ChangeTexture();
		}
	}
}
