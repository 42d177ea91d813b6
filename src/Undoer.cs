using System.Collections.Generic;
using System.Windows.Forms;

namespace ScanMELVINEX
{
    /// <summary>
    /// Undo and redo for a RichTextBox: Save records a snapshot of text and caret position on each
    /// change; the last undoCount snapshots are the ones undone, which Redo brings back and the
    /// next Save drops.
    /// </summary>
    public class Undoer
    {
        public class NumberAndText
        {
            public int Number { get; set; }
            public string Text { get; set; }
        }

        private readonly RichTextBox _richTextBox;
        private bool _isRestoring;

        public List<NumberAndText> lastNumberAndText = new List<NumberAndText>();
        public int undoCount = 0;

        public Undoer(ref RichTextBox pRichTextBox)
        {
            _richTextBox = pRichTextBox;
            lastNumberAndText.Add(new NumberAndText { Number = _richTextBox.SelectionStart, Text = _richTextBox.Text });
        }

        public void Save()
        {
            if (_isRestoring)
            {
                return;
            }
            lastNumberAndText.RemoveRange(lastNumberAndText.Count - undoCount, undoCount);
            undoCount = 0;
            lastNumberAndText.Add(new NumberAndText { Number = _richTextBox.SelectionStart, Text = _richTextBox.Text });
        }

        public void Undo()
        {
            if (lastNumberAndText.Count - undoCount > 1)
            {
                undoCount++;
                Restore();
            }
        }

        public void Redo()
        {
            if (undoCount > 0)
            {
                undoCount--;
                Restore();
            }
        }

        private void Restore()
        {
            NumberAndText snapshot = lastNumberAndText[lastNumberAndText.Count - undoCount - 1];
            _isRestoring = true;
            _richTextBox.Text = snapshot.Text;
            _richTextBox.SelectionStart = snapshot.Number;
            _isRestoring = false;
        }
    }
}
