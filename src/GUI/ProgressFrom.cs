/*
 * Shows update progress in a modal window. Text messages are appended to a read-only box and
 * written to the log file. The special messages EXIT, HIDE and SHOW enable the exit button or
 * change the always-on-top state. SendTextMessageHandler can be called from any thread, because it
 * re-invokes itself on the UI thread.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using GenTools;

#endregion

namespace AsmUp.GUI
{
  // *************************************************************************
  public class ProgressFrom : Form
  {
    #region stuff

    private delegate void CommonHandler(string the_strText);

    private CommonHandler m_CommonHandler;

    /// <summary>
    /// Set when the EXIT message arrives; nothing in this form reads it.
    /// </summary>
    internal bool closed;

    // ***********************************************************************

    public ProgressFrom()
    {
      //
      // The InitializeComponent() call is required for Windows Forms designer support.
      //
      InitializeComponent();
    }

    // ***********************************************************************

    public void SendTextMessageHandler(String message)
    {
      try
      {
        // A call from a worker thread is marshalled to the UI thread through a cached delegate to
        // this same method. Invoke blocks until it has run.
        if (InvokeRequired)
        {
          if (m_CommonHandler == null)
          {
            m_CommonHandler = SendTextMessageHandler;
          }
          Invoke(m_CommonHandler, new object[] {message});
          return;
        }
        switch (message)
        {
          case "EXIT":
            button1.Enabled = true;
            progressBar1.Visible = false;
            closed = true;
            break;
          // TopLevel is not changed: under Mono that ends the modal dialog, and the messages after it
          // would reach no window.
          case "HIDE":
            TopMost = false;
            break;
          case "SHOW":
            TopMost = true;
            BringToFront();
            break;
          default:
            // Messages that arrive while the form is being disposed are dropped, and nothing is
            // written to the log for them either.
            if (!Disposing)
            {
              Log.WriteString(message);
              textBox1.Text += message + "\r\n";
              // Moving the caret to the end and scrolling to it keeps the newest line in view.
              textBox1.Select(textBox1.Text.Length - 1, 0);
              textBox1.ScrollToCaret();
              textBox1.ResumeLayout();
            }
            break;
        }
      }
      catch (Exception ex)
      {
        // Errors while showing a message are only logged, so the caller never receives them.
        Log.ExcSave(ex, true);
      }
    }

    // ***********************************************************************

    /// <summary>Clean up any resources being used.</summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #endregion

    #region GUI

    private IContainer components;
    private ProgressBar progressBar1;
    private TextBox textBox1;
    private Button button1;


    // ***********************************************************************

    private void InitializeComponent()
    {
      this.progressBar1 = new System.Windows.Forms.ProgressBar();
      this.textBox1 = new System.Windows.Forms.TextBox();
      this.button1 = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // progressBar1
      // 
      this.progressBar1.Location = new System.Drawing.Point(12, 139);
      this.progressBar1.Name = "progressBar1";
      this.progressBar1.Size = new System.Drawing.Size(389, 23);
      this.progressBar1.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.progressBar1.TabIndex = 0;
      // 
      // textBox1
      // 
      this.textBox1.Location = new System.Drawing.Point(12, 12);
      this.textBox1.Multiline = true;
      this.textBox1.Name = "textBox1";
      this.textBox1.ReadOnly = true;
      this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
      this.textBox1.Size = new System.Drawing.Size(470, 121);
      this.textBox1.TabIndex = 1;
      this.textBox1.WordWrap = false;
      // 
      // button1
      // 
      this.button1.Enabled = false;
      this.button1.Location = new System.Drawing.Point(407, 139);
      this.button1.Name = "button1";
      this.button1.Size = new System.Drawing.Size(75, 23);
      this.button1.TabIndex = 2;
      this.button1.Text = "Выход";
      this.button1.UseVisualStyleBackColor = true;
      this.button1.Click += new System.EventHandler(this.button1_Click);
      // 
      // ProgressFrom
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(494, 174);
      this.ControlBox = false;
      this.Controls.Add(this.button1);
      this.Controls.Add(this.textBox1);
      this.Controls.Add(this.progressBar1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.Name = "ProgressFrom";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Процесс обновления";
      this.Load += new System.EventHandler(this.ProgressFrom_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    // ***********************************************************************

    private void button1_Click(object sender, EventArgs e)
    {
      // The button starts disabled and only EXIT enables it, so the dialog can be closed this way
      // only after that message.
      DialogResult = DialogResult.OK;
      Close();
    }

    // ***********************************************************************

    private void ProgressFrom_Load(object sender, EventArgs e)
    {
      SendTextMessageHandler("Старт обновления:");
      SendTextMessageHandler("Версия AsmUp: " + GetType().Assembly.GetName().Version);
      SendTextMessageHandler("Идёт процесс обновления, пожалуйста ждите....");
    }

    #endregion
  }
}
