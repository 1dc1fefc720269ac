// Stand-in for the Xamarin Android Support v4/v7 types that the app names.
using Android.Content;

namespace Android.Support.V7.App
{
    public class AppCompatActivity : Android.App.Activity { }

    /// <summary>
    /// Unlike the support library's AlertDialog, which derives from AppCompatDialog, this one
    /// extends Android.App.AlertDialog.
    /// </summary>
    public class AlertDialog : Android.App.AlertDialog
    {
        AlertDialog(Context context) : base(context) { }

        public new class Builder : Android.App.AlertDialog.Builder
        {
            public Builder(Context context) : base(context) { }

            protected override Android.App.AlertDialog NewDialog() => new AlertDialog(context);

            public new AlertDialog Create() => (AlertDialog)base.Create();
            public new AlertDialog Show() => (AlertDialog)base.Show();
        }
    }
}
