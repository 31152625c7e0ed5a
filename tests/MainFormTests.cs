/// <summary>
/// Drives a shown MainForm through its private fields, which the Field helper reads by reflection
/// under the names the form stores them in. One test expects four captioned rows and a button, nine
/// controls in all, Enter on textBox1 moving focus to textBox2 and being marked handled, another
/// key changing nothing, and the form disposed on close. The other fills the boxes with a
/// backslash, an empty value and quotes, then clicks the button; a timer finds the open window that
/// is not a MainForm, reads its private msgbox_text and closes it so the modal click returns, and
/// that text must be the escaped JSON.
/// </summary>
public class MainFormTests {
    private static T Field<T>(object target, string name) {
        return ((T)(typeof(MainForm).GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(target)));
    }

    [Xunit.Fact]
    public void OpensWithCaptionedBoxesWalksThemWithEnterAndIsReleasedOnClose() {
        MainForm form = new MainForm();
        form.Show();
        string[] keys = new string[] { "service", "clientID", "appId", "sql" };
        for (int i = 0; i < keys.Length; i++) {
            Xunit.Assert.Equal(keys[i], MainFormTests.Field<System.Windows.Forms.Label>(form, "label" + (i + 1)).Text);
            Xunit.Assert.Same(form, MainFormTests.Field<System.Windows.Forms.TextBox>(form, "textBox" + (i + 1)).Parent);
        }
        Xunit.Assert.Same(form, MainFormTests.Field<System.Windows.Forms.Button>(form, "button1").Parent);
        Xunit.Assert.Equal(9, form.Controls.Count);
        System.Windows.Forms.TextBox first = MainFormTests.Field<System.Windows.Forms.TextBox>(form, "textBox1");
        System.Windows.Forms.TextBox second = MainFormTests.Field<System.Windows.Forms.TextBox>(form, "textBox2");
        first.Focus();
        System.Windows.Forms.KeyPressEventArgs enter = new System.Windows.Forms.KeyPressEventArgs('\r');
        form.HandleKeyPress(first, enter);
        Xunit.Assert.True(enter.Handled);
        Xunit.Assert.Same(second, form.ActiveControl);
        System.Windows.Forms.KeyPressEventArgs other = new System.Windows.Forms.KeyPressEventArgs('a');
        form.HandleKeyPress(second, other);
        Xunit.Assert.False(other.Handled);
        Xunit.Assert.Same(second, form.ActiveControl);
        form.Close();
        Xunit.Assert.True(form.IsDisposed);
    }

    [Xunit.Fact]
    public void ButtonShowsTheEntriesAsACustomSqlRequest() {
        MainForm form = new MainForm();
        form.Show();
        string[] values = new string[] { "svc", "a\\b", "", "select \"x\"" };
        for (int i = 0; i < values.Length; i++) {
            MainFormTests.Field<System.Windows.Forms.TextBox>(form, "textBox" + (i + 1)).Text = values[i];
        }
        string shown = null;
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Tick += delegate {
            foreach (System.Windows.Forms.Form open in System.Windows.Forms.Application.OpenForms) {
                if (!(open is MainForm)) {
                    timer.Stop();
                    shown = ((string)(open.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(open)));
                    open.Close();
                    return;
                }
            }
        };
        timer.Start();
        MainFormTests.Field<System.Windows.Forms.Button>(form, "button1").PerformClick();
        form.Close();
        Xunit.Assert.Equal("{\"service\":\"svc\",\"clientID\":\"a\\\\b\",\"appId\":\"\",\"sql\":\"select \\\"x\\\"\"}", shown);
    }
}
