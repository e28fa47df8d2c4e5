/*
 * Drives a UI object's show, hide and close lifecycle, each step optionally animated through an
 * action. Show activates the object and plays ShowAction. Hide and Close play CloseAction, or play
 * ShowAction backwards when both fields hold the same action. When the animation finishes, or at
 * once if no action is set, a completion hook runs the matching virtual onShow, onHide or onClose.
 * After that, Hide sets the object's active state from IsHideActive and Close destroys the object.
 */
using DG.Tweening;
using BeldeVia.Common;
using UnityEngine;
using UnityEngine.UI;

namespace BeldeVia.Ui
{
    public class LBaseUi : LUObject
    {
        public string UiName { get; set; }
        /// <summary>
        /// 是否已经弹出
        /// </summary>
        public bool IsShow { get; set; }
        /// <summary>
        ///     关闭UI时 是否隐藏物体
        /// </summary>
        [SerializeField] public bool IsHideActive;

        public LUUiAction ShowAction;
        public LUUiAction CloseAction;

        [SerializeField] public bool IsCloseAnim = true;
        public virtual void RefreshAllUi()
        {

        }
        #region 界面状态
        /// <summary>
        /// 进入UI
        /// </summary>
        public virtual void Show( LUiParam _param)
        {
            // A repeated Show while already shown is ignored, so ShowAction is not restarted.
            if (IsShow )
            {
                return;
            }
            if (!gameObject.activeSelf)
            {
                gameObject.SetActive(true);
            }
            IsShow = true;

            // onShow runs only after ShowAction completes, or synchronously when no ShowAction is
            // set.
            doAction(ShowAction, null, onShowComplete);
        }

        /// <summary>
        /// 隐藏
        /// </summary>
        public virtual void Hide()
        {
            if (!IsShow)
            {
                return;
            }
            IsShow = false;
            // ShowAction is passed so that a shared show/close action can be reversed instead of
            // replayed.
            doAction(CloseAction, ShowAction, onHideComplete);

        }

        /// <summary>
        /// 关闭 销毁
        /// </summary>
        public virtual void Close()
        {
            // Unlike Hide, Close has no IsShow guard, so it also runs on an object that is already
            // hidden.
            IsShow = false;
            if (IsCloseAnim)
            {
                doAction(CloseAction, ShowAction, onCloseComplete);

            }
            else
            {
                onCloseComplete();
            }
        }

        protected virtual void onShow()
        {
        }
        protected virtual void onClose()
        {
        }
        protected virtual void onHide()
        {

        }
        #endregion

        void onShowComplete()
        {
            onShow();
        }

        void onHideComplete()
        {
            onHide();
            // With IsHideActive true the object is deactivated; with false it stays active after
            // hiding.
            gameObject.SetActive(!IsHideActive);
        }
        void onCloseComplete()
        {
            onClose();
            // onClose runs before Destroy, so overrides execute while the object still exists.
            Destroy(gameObject);
        }

        void doAction(LUUiAction curAct, LUUiAction otherAct, TweenCallback complete)
        {
            if (curAct)
            {
                // Assigning here replaces the completion callback set by any earlier transition on
                // the same action.
                curAct.OnCompleteCall = complete;
                // Example: if ShowAction and CloseAction are the same object, Hide plays it
                // backwards to undo the show animation; if they differ, CloseAction plays forward.
                if (curAct == otherAct)
                {
                    otherAct.PlayBack();
                }
                else
                {
                    curAct.Play();
                }

            }
            else
            {
                complete();
            }
        }





    }
}
