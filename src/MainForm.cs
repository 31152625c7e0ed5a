/*
 * Sets up a sealed form with four text boxes, four labels and a button, but keeps none of its
 * logic here: construction, the button click and disposal each pack the form and their own
 * arguments into an object array and hand it to CallDispatcher under a key.
 */
using System;

public sealed class MainForm : BaseForm {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TextBox textBox1;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox textBox2;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox textBox3;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox textBox4;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.Button button1;

    public MainForm() {
        this.InitializeComponent();
    }

    private void OnButtonClick(object sender, System.EventArgs e) {
        object[] arguments = new object[3];
        arguments[0] = this;
        arguments[1] = sender;
        arguments[2] = e;
        CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), "HS-m$.Olkr", arguments);
    }
    /// <summary>
    /// The disposing flag is boxed into the array as the second element.
    /// </summary>
    protected override void Dispose(bool disposing) {
        object[] arguments = new object[2];
        arguments[0] = this;
        arguments[1] = disposing;
        CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), "GV1R!.Olmg", arguments);
    }

    private void InitializeComponent() {
        object[] arguments = new object[1];
        arguments[0] = this;
        CallDispatcher.GetInstance().Invoke(CallDispatcher.GetAssembly(), "&hYae.OlmM", arguments);
    }
}
