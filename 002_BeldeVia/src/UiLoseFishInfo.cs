/*
 * Shows the current target fish on a lose screen: name, length, star level and a 3D model. Showing
 * calls RefreshAllUi, which fills the labels and starts an asynchronous model load. The load
 * callback parents the model under this UI and loops its swim animation, and hiding destroys it,
 * so mFishObj is the state shared between the callback and onHide.
 */
using UnityEngine;
using BeldeVia.Common;
using BeldeVia.Ui;
using UnityEngine.UI;

public class UiLoseFishInfo : LBaseUi
{
   public Text LbFishName;
   public Text LbLength;
   public LUiStepBar starBar;

   GameObject mFishObj;

   public override void RefreshAllUi()
   {
       LbFishName.text = TargetFishInfo.currentFish.Name;
       // The length is scaled by 100, with localized string 150 appended; for example, 1.25
       // becomes "125.00" under the N format's default two decimals.
       LbLength.text = string.Format("{0:N}"+Singleton<StringUtil>.Instance.GetString(150),TargetFishInfo.m_fFishLength*100);
       loadFishObj();
       starBar.Level = TargetFishInfo.currentFish.Star;
   }

   protected override void onShow()
  {
       RefreshAllUi();
   }

   protected override void onHide()
   {
       // Unity's implicit bool is false when nothing has loaded yet or the model is already
       // destroyed.
       if (mFishObj)
       {
           Destroy(mFishObj);
       }
   }

   void loadFishObj()
   {
       LCfgFishData data = TargetFishInfo.currentFish;

       Singleton<LAssetManager>.Instance.LoadAsset("fish", data.FishPath
           ,loadingFish, data.FishModel);
   }

   void loadingFish(GameObject go)
   {
       // A model from an earlier show that arrived after its hide is replaced, not left behind.
       if (mFishObj)
       {
           Destroy(mFishObj);
       }
       mFishObj = go;
       mFishObj.layer = LayerMask.NameToLayer("UI");
       mFishObj.transform.SetParent(mTsSelf);
       mFishObj.transform.localRotation = Quaternion.Euler(0, 90, 0);
       mFishObj.transform.localPosition = new Vector3(225, 214, -200);
       mFishObj.transform.localScale = Vector3.one * 200;

       var anim = mFishObj.GetComponentInChildren<Animation>();
       // Assumes the model has a child Animation with an "ani_swim" clip, which is played looped
       // at half speed.
       anim["ani_swim"].speed = 0.5f;
       anim["ani_swim"].wrapMode = WrapMode.Loop;
       anim.CrossFade("ani_swim");
   }



}
