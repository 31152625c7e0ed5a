/// <summary>
/// A form base class whose background painting and key-press handling run through CallDispatcher,
/// each packing the form first and then the event's own arguments into an object array.
/// </summary>
public class BaseForm : System.Windows.Forms.Form {
    public BaseForm() {
        // ResizeRedraw repaints the whole client area whenever the size changes.
        this.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
    }
    protected override void OnPaintBackground(System.Windows.Forms.PaintEventArgs e) {
        object[] arguments = new object[2];
        arguments[0] = this;
        arguments[1] = e;
        CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), ";_BXQ.Ollp", arguments);
    }
    public void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) {
        object[] arguments = new object[3];
        arguments[0] = this;
        arguments[1] = sender;
        arguments[2] = e;
        CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), "W\\,kS.Oll.", arguments);
    }
}
