/*
 * Builds a progress dialog that subclasses can show while work runs elsewhere. ShowProgress puts
 * an indeterminate spinner inside a vertical LinearLayout, wraps it in an AlertDialog and returns
 * the dialog already shown, so the caller keeps it and calls Dismiss when the work is done.
 */
using Android.App;
using Android.Views;
using Android.Widget;

namespace OBROVIO.Droid.Activities
{
    [Activity(Label = "CustomActivity")]
    public class CustomActivity : Activity
    {
        /// <summary>
        /// Creates views and shows the dialog, so it must run on the UI thread. The dialog is not
        /// cancelable, so back or outside taps do not close it and only Dismiss does.
        /// </summary>
        public AlertDialog ShowProgress(string title, string message)
        {
            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            if (string.IsNullOrEmpty(title))
                title = "Please wait...";
            builder.SetTitle(title);

            LinearLayout layout = new LinearLayout(this)
            {
                Orientation = Orientation.Vertical
            };
            LinearLayout.LayoutParams layoutParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
            layoutParams.SetMargins(10, 20, 10, 30);
            layoutParams.Gravity = GravityFlags.Center;
            layout.LayoutParameters = layoutParams;

            // Integer layout sizes, margins and padding here are raw pixels, not dp.
            LinearLayout.LayoutParams layoutParams2 = new LinearLayout.LayoutParams(200, 200);
            
            layoutParams2.Gravity = GravityFlags.Center;

            ProgressBar pBar = new ProgressBar(this);
            pBar.Indeterminate = true;
            pBar.Visibility = ViewStates.Visible;
            builder.SetCancelable(false);
            pBar.SetPadding(0, 40, 0, 30);
            pBar.LayoutParameters = layoutParams2;

            layout.AddView(pBar);

            if (!string.IsNullOrEmpty(message))
                builder.SetMessage(message);
            builder.SetCancelable(false);
            builder.SetView(layout);
            return builder.Show();
        }

    }
}
