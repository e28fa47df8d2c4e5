using BeldeVia.Common;

namespace BeldeVia.Ui
{
    /// <summary>
    /// Keeps the current view; a newly shown view hides the current one and remembers it as its LastUi.
    /// </summary>
    public class LUiManager
    {
        LBaseView mCurrentUi;

        public void ShowUI(LBaseView view, LUiParam param)
        {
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
            mCurrentUi.Close();
            mCurrentUi = null;
            if (isShowLast && last != null)
            {
                mCurrentUi = last;
                last.Show(last.UiParam);
            }
        }
    }
}
