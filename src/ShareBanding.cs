using System.Runtime.InteropServices;

/// <summary>
/// Managed side of native iOS calls; every public wrapper has an empty body, so none of the
/// imported functions is ever reached from here.
/// </summary>
public class ShareBanding {


    /// <summary>
    /// "__Internal" binds to symbols linked into the iOS player binary; calling any of these on
    /// other platforms would throw at run time.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void _Share();

    [DllImport("__Internal")]
    private static extern void _BaiduShare();

    [DllImport("__Internal")]
    private static extern void _ShowFullscreenAd();

    [DllImport("__Internal")]
    private static extern void _ShowJianlv();

    [DllImport("__Internal")]
    private static extern void _ShowJianlvHD();

    [DllImport("__Internal")]
    private static extern void _ShowGouyu();

    [DllImport("__Internal")]
    private static extern void _ShowGouyuHD();

    [DllImport("__Internal")]
    private static extern void _ShowRate();

    [DllImport("__Internal")]
    private static extern void _PlXiuLian();

    [DllImport("__Internal")]
    private static extern void _PlWuQi();

    [DllImport("__Internal")]
    private static extern void _PlIAP();

    [DllImport("__Internal")]
    private static extern void _PlOffer();

    [DllImport("__Internal")]
    private static extern void _PlScore100();

    [DllImport("__Internal")]
    private static extern void _ShowShopWarn();

    [DllImport("__Internal")]
    private static extern void _ShowVideoWarn();

    [DllImport("__Internal")]
    private static extern void _ShowRestoreWarn();



    /// <summary>
    /// Empty, so sharing does nothing; callers get no result or error back.
    /// </summary>
    public static void Share()
    {
    }

    public static void BaiduShare()
    {
    }

    public static void ShowFullscreenAd()
    {
    }

    public static void ShowJianlv()
    {
    }

    public static void ShowJianlvHD()
    {
    }

    public static void ShowGouyu()
    {
    }

    public static void ShowGouyuHD()
    {
    }

    public static void ShowRate()
    {
    }

    public static void PlXiuLian()
    {
    }

    public static void PlWuQi()
    {
    }

    public static void PlIAP()
    {
    }

    public static void PlOffer()
    {
    }

    public static void PlScore100()
    {
    }

    public static void ShowShopWarn()
    {
    }

    public static void ShowVideoWarn()
    {
    }

    public static void ShowRestoreWarn()
    {
    }

}
