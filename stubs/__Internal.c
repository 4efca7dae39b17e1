/* Stand-in for the iOS app's native side of ShareBanding ("__Internal"): each function prints its name. */
#include <stdio.h>

#define NATIVE(name) void name(void) { puts(#name); fflush(stdout); }

NATIVE(_Share) NATIVE(_BaiduShare) NATIVE(_ShowFullscreenAd) NATIVE(_ShowJianlv) NATIVE(_ShowJianlvHD)
NATIVE(_ShowGouyu) NATIVE(_ShowGouyuHD) NATIVE(_ShowRate) NATIVE(_PlXiuLian) NATIVE(_PlWuQi) NATIVE(_PlIAP)
NATIVE(_PlOffer) NATIVE(_PlScore100) NATIVE(_ShowShopWarn) NATIVE(_ShowVideoWarn) NATIVE(_ShowRestoreWarn)
