// Scene stand-in: UpGradeSomtumShop, the somtum shop upgrades.
using UnityEngine;
using static Play.SceneKit;

namespace Play
{
    public static partial class Scenes
    {
        static void UpGradeSomtumShop()
        {
            CoreUpGradeShopSomtum core = Shop<CoreUpGradeShopSomtum, ControlUpGradeShopSomtum>("SelectSomtumLevel", 0, "Fan", "Table", "Radio", "Vehicle", "CookerHood", "Lucky", "SignsLight", "Sink", "SignsShop");
            core.UseFreeUpgradeButton = Button("UseFreeUpgradeButton", core.panelInfo.transform, core, "ClickUseFreeUpgrade").gameObject;
            // The sunshade stands behind the stall up to level 2 and in front of it at 3.
            Transform canvas = core.transform.parent;
            Transform[] umbrella = { Obj("UmbellaBehind", canvas).transform, Obj("UmbellaFront", canvas).transform };
            ShopItem<ControlUpGradeShopSomtum>("Umbella", umbrella[0], core).UmbellaParentTrans = umbrella;
        }
    }
}
