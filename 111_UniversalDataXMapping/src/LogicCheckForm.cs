using System;
using System.Drawing;
using System.Windows.Forms;
using CalneTor;

namespace Universal_DataX_Mapping
{
    /// <summary>
    /// Checks a mapping equation: CalneTor.Logic parses it for the element's function class (with
    /// an empty mapped object, so db() values resolve to nothing) and the form shows the result, or
    /// that the equation is not valid.
    /// </summary>
    public class LogicCheckForm : Form
    {
        private readonly TextBox elementText = new TextBox();
        private readonly TextBox logicText = new TextBox();
        private readonly TextBox resultText = new TextBox();
        private readonly Button checkButton = new Button();
        private readonly Button closeButton = new Button();

        public LogicCheckForm()
        {
            Text = "Check Mapping Logic";
            ClientSize = new Size(420, 210);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Element", Location = new Point(10, 13), Size = new Size(70, 16) });
            elementText.Location = new Point(85, 10);
            elementText.Size = new Size(325, 20);
            Controls.Add(new Label { Text = "Equation", Location = new Point(10, 41), Size = new Size(70, 16) });
            logicText.Location = new Point(85, 38);
            logicText.Size = new Size(325, 60);
            logicText.Multiline = true;
            Controls.Add(new Label { Text = "Result", Location = new Point(10, 111), Size = new Size(70, 16) });
            resultText.Location = new Point(85, 108);
            resultText.Size = new Size(325, 60);
            resultText.Multiline = true;
            resultText.ReadOnly = true;
            checkButton.Text = "Check";
            checkButton.Location = new Point(254, 178);
            checkButton.Size = new Size(75, 24);
            checkButton.Click += (s, e) => CheckLogic();
            closeButton.Text = "Close";
            closeButton.Location = new Point(335, 178);
            closeButton.Size = new Size(75, 24);
            closeButton.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { elementText, logicText, resultText, checkButton, closeButton });
            AcceptButton = checkButton;
            CancelButton = closeButton;
        }

        public string ElementName { get { return elementText.Text; } set { elementText.Text = value; } }
        public string LogicText { get { return logicText.Text; } set { logicText.Text = value; } }
        public string Result { get { return resultText.Text; } }

        /// <summary>Parses the equation with Logic and shows what it gives.</summary>
        public string CheckLogic()
        {
            string result;
            try
            {
                MappedObject obj = new MappedObject();
                obj.NorritixTableName = elementText.Text.Trim();
                result = Logic.Parse(obj.NorritixTableName, logicText.Text, obj);
            }
            catch (Exception)
            {
                result = null;
            }
            resultText.Text = result ?? "The equation is not valid.";
            return result;
        }
    }
}
