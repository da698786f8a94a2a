using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PLManager.types
{
    /// <summary>
    /// Shows a modal "busy" form on the owner's UI thread while work runs elsewhere.
    /// </summary>
    public class ModalFormHandler
    {
        private Form _owner;
        private SynchronizationContext _synchronizationContext;
        private ModalForm _modalForm;

        public ModalFormHandler(Form owner, SynchronizationContext synchronizationContext)
        {
            _owner = owner;
            _synchronizationContext = synchronizationContext;
        }

        public void ShowModal(string message = null)
        {
            // Post is asynchronous because ShowDialog blocks until the form closes; the null check
            // keeps a second call from opening another dialog.
            _synchronizationContext.Post(d =>
            {
                if (_modalForm == null)
                {
                    _modalForm = new ModalForm(message);
                    _modalForm.ShowDialog(_owner);
                }
            }, null);
        }

        public void CloseModal()
        {
            // Send blocks until the form is closed, so the caller continues only after the dialog
            // is gone. Setting DialogResult ends the dialog and re-enables its owner even before
            // the window manager has activated it, when Mono refuses Close().
            _synchronizationContext.Send(d =>
            {
                if (_modalForm != null)
                {
                    _modalForm.DialogResult = DialogResult.OK;
                    _modalForm.Dispose();
                    _modalForm = null;
                }
            }, null);
        }

        public async Task InvokeAction(Action action, string message = null)
        {
            // The action runs on a pool thread, so it must not touch controls directly.
            await Task.Run(() =>
            {
                ShowModal(message);
                try
                {
                    action.Invoke();
                }
                finally
                {
                    CloseModal();
                }
            });
        }

        public async Task InvokeActionInSynchronizationContext(Action action, string message = null)
        {
            await Task.Run(() =>
            {
                ShowModal(message);
                // The action runs on the UI thread after the modal is queued; the returned task
                // completes when it has run.
                _synchronizationContext.Send(d =>
                {
                    try
                    {
                        action.Invoke();
                    }
                    finally
                    {
                        CloseModal();
                    }
                }, null);
            });
        }
    }
}
