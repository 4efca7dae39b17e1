/*
 * Exposes a set of parameterless native functions to managed code as public static methods, one
 * wrapper per imported function. Each wrapper forwards straight to its extern with no arguments,
 * checks or platform guard, so callers depend on the native side defining every declared symbol.
 * The class keeps no state and needs no particular call order.
 */
using System.Runtime.InteropServices;

/// <summary>
/// Managed side of native iOS calls; each public wrapper calls its imported function.
/// </summary>
public class ShareBanding {


    /// <summary>
    /// The "__Internal" library name binds these externs to symbols linked into the app binary
    /// itself rather than to a separate library; where a function is not linked in, the call throws
    /// at run time instead of failing at build time.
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
    /// Callers get no result or error back.
    /// </summary>
    public static void Share()
    {
        _Share();
    }

    public static void BaiduShare()
    {
        _BaiduShare();
    }

    public static void ShowFullscreenAd()
    {
        _ShowFullscreenAd();
    }

    public static void ShowJianlv()
    {
        _ShowJianlv();
    }

    public static void ShowJianlvHD()
    {
        _ShowJianlvHD();
    }

    public static void ShowGouyu()
    {
        _ShowGouyu();
    }

    public static void ShowGouyuHD()
    {
        _ShowGouyuHD();
    }

    public static void ShowRate()
    {
        _ShowRate();
    }

    public static void PlXiuLian()
    {
        _PlXiuLian();
    }

    public static void PlWuQi()
    {
        _PlWuQi();
    }

    public static void PlIAP()
    {
        _PlIAP();
    }

    public static void PlOffer()
    {
        _PlOffer();
    }

    public static void PlScore100()
    {
        _PlScore100();
    }

    /// <summary>
    /// These last three wrappers, like the others, pass no data across, so whatever the native side
    /// shows is fixed entirely there.
    /// </summary>
    public static void ShowShopWarn()
    {
        _ShowShopWarn();
    }

    public static void ShowVideoWarn()
    {
        _ShowVideoWarn();
    }

    public static void ShowRestoreWarn()
    {
        _ShowRestoreWarn();
    }

}
