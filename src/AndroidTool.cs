/*
 * Bridges Unity to the current Android activity through a single persistent object that calls
 * named Java methods for ads, customer service, more games, exit and privacy screens. A video ad
 * request stores a callback under its enum value and sends that value to Java as text.
 * AdSuccessCallBack later parses the text back into the key and invokes the stored callback. Awake
 * must run before any call, because it builds the key table and fetches the activity.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class AndroidTool : MonoBehaviour
{
    public delegate void AdCallBack();
    static AndroidTool _single;
    static string objName = "AndroidObj", gameVideo1 = "GameVideo1", gameVideo2 = "ChaPing";
    string evaluating="EVALUATING",oppo="OPPO",vivo="VIVO",other="OTHER";
    AndroidJavaObject jo;
    AndroidJavaClass jc;
    //声明成员变量 注册
    Dictionary<int, System.Delegate> actions;
    public static AndroidTool single
    {
        get
        {
            // Created on first access, and DontDestroyOnLoad keeps this one instance across scene
            // loads.
            if (_single == null)
            {
                GameObject p = new GameObject(objName);
                _single = p.AddComponent<AndroidTool>();
                DontDestroyOnLoad(p);
            }
            return _single;
        }
    }

    private void Awake()
    {
        actions = new Dictionary<int, System.Delegate>();
        var values = System.Enum.GetValues(typeof(AndroidToolEnum));
        // Every enum value gets a null slot, so any enum key can be indexed; enum members sharing
        // a value would make Add throw.
        foreach (int item in values)
        {
            actions.Add(item, null);
        }
        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    /// <summary>
    /// 广告
    /// </summary>
    public void CallAdEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Replaces any earlier callback for this type rather than combining with it.
        actions[(int)type] = callBack;

        Ad1Func(type);
    }
 /// <summary>
    /// 调用安卓播放广告
    /// </summary>
    void Ad1Func(AndroidToolEnum type=AndroidToolEnum.None)
    {
        Debug.Log(string.Format("视频广告{0}",type));
        // The type is sent as its integer text, for example 2 becomes "2".
        jo.Call(gameVideo1, ((int)type).ToString());
    }
    public void Ad2Func()
    {
        Debug.Log(string.Format("插屏广告"));
        jo.Call(gameVideo2);
    }
    public void KeFu()
    {
        Debug.Log("Kefu");
        jo.Call("KeFu");
    }
    public void MoreGame()
    {
        Debug.Log("MoreGame");
        jo.Call("MoreGame");
    }
    /// <summary>
    /// 退出广告
    /// </summary>
    public void ExitCallBack()
    {
        Debug.Log(string.Format("退出广告"));
        jo.Call("U3DToAndroidExit");
    }

    /// <summary>
    /// 全屏视频
    /// </summary>
    public void QuanPingShiPing()
    {
        Debug.Log(string.Format("全屏视频"));
        jo.Call("QuanPingShiPing");
    }
    public void TimerAD()
    {
        Debug.Log(string.Format("隐私协议"));
        jo.Call("YinSiXieYi");
    }
    public void Banner()
    {
        Debug.Log(string.Format("banner广告"));
        jo.Call("banner");
    }
    private void AdSuccessCallBack(string iStr="0")
    {
        // Non-numeric text makes int.Parse throw, and a number outside the enum values has no key.
        int id = int.Parse(iStr);
        if (actions[id] == null)
        {
            throw new Exception(string.Format("此委托没有数据{0}", (AndroidToolEnum)id));
        }
        (actions[id] as AdCallBack)();


    }
  
    public void RemoveEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Removing the only callback leaves the slot null, so a later success call throws.
        actions[(int)type] = (AdCallBack)actions[(int)type] - callBack;
    }
}
