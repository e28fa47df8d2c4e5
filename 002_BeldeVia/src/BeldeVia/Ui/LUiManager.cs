using System.Collections.Generic;
using BeldeVia.Common;

namespace BeldeVia.Ui
{
    /// <summary>
    /// Keeps the current view; a newly shown view hides the current one and remembers it as its LastUi.
    /// </summary>
    public class LUiManager
    {
        LBaseView mCurrentUi;
        Dictionary<LBaseView, LUiParam> mDicParam = new Dictionary<LBaseView, LUiParam>();

        public void ShowUI(LBaseView view, LUiParam param)
        {
            mDicParam[view] = param;
            if (mCurrentUi != null && mCurrentUi != view)
            {
                view.LastUi = mCurrentUi;
                mCurrentUi.Hide();
            }
            mCurrentUi = view;
            view.Show(param);
        }

        /// <summary>
        /// Closes the current view; with isShowLast its LastUi is shown again, with its parameter, and
        /// becomes current.
        /// </summary>
        public void CloseUI(bool isShowLast)
        {
            if (mCurrentUi == null)
            {
                return;
            }
            LBaseView last = mCurrentUi.LastUi;
            mDicParam.Remove(mCurrentUi);
            mCurrentUi.Close();
            mCurrentUi = null;
            if (isShowLast && last != null)
            {
                LUiParam param;
                mDicParam.TryGetValue(last, out param);
                mCurrentUi = last;
                last.Show(param);
            }
        }
    }
}
