/*
 * Extends the base UI lifecycle with a stored show parameter, a bound model and a link to a
 * previous view. Show records the parameter before running the base show. Because of that order,
 * UiParam reflects the latest call even when the base ignores a repeated show. The close button
 * delegates closing to the LUiManager singleton.
 */
using BeldeVia.Common;
using UnityEngine;

namespace BeldeVia.Ui
{
    public class LBaseView : LBaseUi
    {
        LBaseView mLastUi;
        public LBaseView LastUi { get { return mLastUi; } set { mLastUi = value; } }
        private LBaseModel mModel;
        /// <summary>
        /// 动画是否在播放 前进或后退
        /// </summary>
        bool mIsPlayAnimate = false;
        LUiParam mParam;

        public LBaseModel BindModel { get { return mModel; } set { mModel = value; } }

        protected override void onCtor()
        {
        }

        /// <summary>
        /// The parameter the view was last shown with.
        /// </summary>
        protected internal LUiParam UiParam
        {
            // Returns null until Show has been called at least once.
            get { return mParam; }
        }

        public override void Show(LUiParam _param)
        {
            mParam = _param;
            base.Show(_param);
        }

        /// <summary>
        /// 左上角反回，每个UI显示都有
        /// </summary>
        public virtual void onBackClick()
        {

        }
        /// <summary>
        /// 当前UI右上角关闭按钮 所有UI都有
        /// </summary>
        public virtual void onCloseClick()
        {
            Singleton<LUiManager>.Instance.CloseUI(true);
        }



    }
}
