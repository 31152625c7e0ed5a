/// <summary>
/// Runs the bodies that the program's methods hand over, each found by the opaque token its caller
/// passes. A token is a key kept exactly as the caller writes it.
/// </summary>
public sealed class CallDispatcher {
    /// <summary>
    /// Created once when the type is initialized; GetInstance hands out this same object, and the
    /// class holds no other state.
    /// </summary>
    private static readonly CallDispatcher instance = new CallDispatcher();

    /// <summary>
    /// Finds private instance members, so a field or method looked up with it must be declared on
    /// MainForm itself.
    /// </summary>
    private const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;

    private CallDispatcher() {
    }

    /// <summary>
    /// The one dispatcher.
    /// </summary>
    public static CallDispatcher GetInstance() {
        return CallDispatcher.instance;
    }

    /// <summary>
    /// The assembly whose bodies a call runs; every call passes it first.
    /// </summary>
    public static System.Reflection.Assembly GetAssembly() {
        return typeof(CallDispatcher).Assembly;
    }

    /// <summary>
    /// Runs a body that returns nothing.
    /// </summary>
    public void Invoke(System.Reflection.Assembly assembly, string token, object[] arguments) {
        // The assembly is not read; the token alone picks the body, and no type arguments are
        // passed on.
        this.Run(token, arguments, null);
    }

    /// <summary>
    /// Runs a body and returns its result. Every caller passes null for the last two values.
    /// </summary>
    public object Invoke(System.Reflection.Assembly assembly, string token, object[] arguments, System.Type[] typeArguments, System.Type[] parameterTypes, object[] values) {
        return this.Run(token, arguments, typeArguments);
    }

    private object Run(string token, object[] arguments, System.Type[] typeArguments) {
        // Tokens match by exact, case-sensitive comparison, and each case casts its arguments to
        // the types its body expects, so a wrong count or type throws before the body runs.
        switch (token) {
            case "&hYae.OlmM":
                CallDispatcher.InitializeComponent(((MainForm)(arguments[0])));
                return null;
            case ";_BXQ.Ollp":
                CallDispatcher.PaintBackground(((BaseForm)(arguments[0])), ((System.Windows.Forms.PaintEventArgs)(arguments[1])));
                return null;
            case "W\\,kS.Oll.":
                CallDispatcher.HandleKeyPress(((BaseForm)(arguments[0])), ((System.Windows.Forms.Control)(arguments[1])), ((System.Windows.Forms.KeyPressEventArgs)(arguments[2])));
                return null;
            case "GV1R!.Olmg":
                CallDispatcher.Dispose(((MainForm)(arguments[0])), ((bool)(arguments[1])));
                return null;
            case "HS-m$.Olkr":
                CallDispatcher.ShowRequest(((MainForm)(arguments[0])));
                return null;
            case "8hM\\H.OllW":
                // The first type argument names the item type whose properties become the table's
                // columns.
                return CallDispatcher.ToDataTable(((System.Collections.IEnumerable)(arguments[0])), typeArguments[0]);
            case "?S3o].Olk`":
                // Builds a one-element array of the first type argument: for the value "sql" and
                // the type string this is a string array holding just "sql".
                System.Array sequence = System.Array.CreateInstance(typeArguments[0], 1);
                sequence.SetValue(arguments[0], 0);
                return sequence;
            default:
                // An unknown token, such as "none", throws with the parameter name "token".
                throw new System.ArgumentException("No body for the token " + token, "token");
        }
    }

    private static object GetField(MainForm form, string name) {
        // GetField gives null when no field has this name, so a misspelled name fails here on
        // GetValue.
        return typeof(MainForm).GetField(name, CallDispatcher.Private).GetValue(form);
    }

    private static void SetField(MainForm form, string name, object value) {
        typeof(MainForm).GetField(name, CallDispatcher.Private).SetValue(form, value);
    }

    /// <summary>
    /// Lays out four caption-and-box rows 30 pixels apart, each box 3 pixels above its caption: for
    /// i = 2 the label sits at y 75 and the box at y 72. The rows are stored in the private fields
    /// label1 to label4 and textBox1 to textBox4, which ShowRequest reads back by these names. The
    /// button takes tab index 4, after the boxes' 0 to 3, and is bound to the private OnButtonClick
    /// through a delegate made by reflection; the form ends with nine controls.
    /// </summary>
    private static void InitializeComponent(MainForm form) {
        string[] keys = new string[] { "service", "clientID", "appId", "sql" };
        form.SuspendLayout();
        CallDispatcher.SetField(form, "components", new System.ComponentModel.Container());
        for (int i = 0; i < keys.Length; i++) {
            System.Windows.Forms.Label label = new System.Windows.Forms.Label();
            label.Text = keys[i];
            label.Location = new System.Drawing.Point(12, 15 + (30 * i));
            label.Size = new System.Drawing.Size(80, 20);
            label.BackColor = System.Drawing.Color.Transparent;
            System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
            textBox.Location = new System.Drawing.Point(100, 12 + (30 * i));
            textBox.Size = new System.Drawing.Size(270, 20);
            textBox.TabIndex = i;
            textBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(form.HandleKeyPress);
            CallDispatcher.SetField(form, "label" + (i + 1), label);
            CallDispatcher.SetField(form, "textBox" + (i + 1), textBox);
            form.Controls.Add(label);
            form.Controls.Add(textBox);
        }
        System.Windows.Forms.Button button = new System.Windows.Forms.Button();
        button.Text = "Make request";
        button.Location = new System.Drawing.Point(270, 132);
        button.Size = new System.Drawing.Size(100, 25);
        button.TabIndex = keys.Length;
        System.Reflection.MethodInfo onButtonClick = typeof(MainForm).GetMethod("OnButtonClick", CallDispatcher.Private);
        button.Click += ((System.EventHandler)(System.Delegate.CreateDelegate(typeof(System.EventHandler), form, onButtonClick)));
        CallDispatcher.SetField(form, "button1", button);
        form.Controls.Add(button);
        form.ClientSize = new System.Drawing.Size(384, 170);
        form.Text = "S1HelperX";
        form.ResumeLayout(false);
    }

    private static void PaintBackground(BaseForm form, System.Windows.Forms.PaintEventArgs e) {
        System.Drawing.Rectangle area = form.ClientRectangle;
        // A minimized form has an empty client area, and a gradient brush can't be built over a
        // zero-width or zero-height rectangle.
        if (area.Width <= 0 || area.Height <= 0) {
            return;
        }
        // Fades from white at the top to the form's BackColor at the bottom; the using block
        // disposes the brush after each paint.
        using (System.Drawing.Drawing2D.LinearGradientBrush brush = new System.Drawing.Drawing2D.LinearGradientBrush(area, System.Drawing.Color.White, form.BackColor, System.Drawing.Drawing2D.LinearGradientMode.Vertical)) {
            e.Graphics.FillRectangle(brush, area);
        }
    }

    private static void HandleKeyPress(BaseForm form, System.Windows.Forms.Control sender, System.Windows.Forms.KeyPressEventArgs e) {
        // Enter moves focus to the next tab stop after the sender, entering nested controls and
        // wrapping from the last to the first; marking it handled keeps the key from reaching the
        // box, while other keys pass through.
        if (e.KeyChar == '\r') {
            form.SelectNextControl(sender, true, true, true, true);
            e.Handled = true;
        }
    }

    private static void Dispose(MainForm form, bool disposing) {
        System.ComponentModel.IContainer components = ((System.ComponentModel.IContainer)(CallDispatcher.GetField(form, "components")));
        // The container is disposed only on an explicit Dispose; when disposing is false it is
        // skipped, but the base method still runs.
        if (disposing && components != null) {
            components.Dispose();
        }
        // base.Dispose(disposing): a non-virtual call, since reflection would call the override again.
        System.Reflection.MethodInfo formDispose = typeof(System.Windows.Forms.Form).GetMethod("Dispose", CallDispatcher.Private, null, new System.Type[] { typeof(bool) }, null);
        // Owned by MainForm with visibility checks skipped, so the method may call Form's
        // protected Dispose(bool).
        System.Reflection.Emit.DynamicMethod baseDispose = new System.Reflection.Emit.DynamicMethod("BaseDispose", null, new System.Type[] { typeof(System.Windows.Forms.Form), typeof(bool) }, typeof(MainForm), true);
        System.Reflection.Emit.ILGenerator il = baseDispose.GetILGenerator();
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_0);
        il.Emit(System.Reflection.Emit.OpCodes.Ldarg_1);
        il.Emit(System.Reflection.Emit.OpCodes.Call, formDispose);
        il.Emit(System.Reflection.Emit.OpCodes.Ret);
        baseDispose.Invoke(null, new object[] { form, disposing });
    }

    private static void ShowRequest(MainForm form) {
        // Copies the four boxes in row order into the request; the JSON serializer escapes
        // backslashes and quotes, so such characters typed in a box appear escaped in the shown
        // text.
        S1Helper.customSQL request = new S1Helper.customSQL();
        request.service = ((System.Windows.Forms.TextBox)(CallDispatcher.GetField(form, "textBox1"))).Text;
        request.clientID = ((System.Windows.Forms.TextBox)(CallDispatcher.GetField(form, "textBox2"))).Text;
        request.appId = ((System.Windows.Forms.TextBox)(CallDispatcher.GetField(form, "textBox3"))).Text;
        request.sql = ((System.Windows.Forms.TextBox)(CallDispatcher.GetField(form, "textBox4"))).Text;
        System.Windows.Forms.MessageBox.Show(form, Newtonsoft.Json.JsonConvert.SerializeObject(request));
    }

    private static System.Data.DataTable ToDataTable(System.Collections.IEnumerable data, System.Type type) {
        System.Data.DataTable table = new System.Data.DataTable();
        // Columns come from the given type, not from the items, so an empty sequence still yields
        // every column and no rows.
        System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(type);
        foreach (System.ComponentModel.PropertyDescriptor property in properties) {
            // DataTable columns can't hold Nullable types, so a property of type int? becomes an
            // int column.
            table.Columns.Add(property.Name, System.Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
        }
        foreach (object item in data) {
            System.Data.DataRow row = table.NewRow();
            foreach (System.ComponentModel.PropertyDescriptor property in properties) {
                // A null property value is stored as DBNull, which is how an unset caption shows
                // up in a row.
                row[property.Name] = property.GetValue(item) ?? System.DBNull.Value;
            }
            table.Rows.Add(row);
        }
        return table;
    }
}
