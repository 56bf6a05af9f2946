/*
 * Builds a modal Eto dialog where the user types a digital service name and accepts it to run a
 * lookup. The supplied handler receives the typed name; the result it returns closes the dialog
 * and becomes the value of Open, while an exception keeps the dialog open and shows its message.
 * Cancel closes it with a Cancel result.
 */
using Quariro.Net.Abstractions.EtoWrappers.EtoForms;
using Quariro.Net.Abstractions.EtoWrappers;

namespace Quariro.Net.GH.Quariro.Components.Services
{
    public interface IDigitalServicesDialog
    {
        public ValueTask<IDigitalServicesDialogResult> Open(IControl owner);
    }

    public class DigitalServicesDialog : IDigitalServicesDialog
    {
        private readonly IDialog<IDigitalServicesDialogResult> Dialog;
        /// <summary>
        /// Holds the latest text from TextChanging, which the accept click passes to the handler.
        /// </summary>
        private string ServiceNameText = "";
        private readonly OnInputHandler Handler;

        public DigitalServicesDialog(OnInputHandler handler) : this(handler, new EtoWrapper()) { }

        public DigitalServicesDialog(OnInputHandler handler, IEto eto)
        {
            Handler = handler;
            Dialog = eto.Forms.Dialog<IDigitalServicesDialogResult>();
            Dialog.Title = "Search digital service";
            Dialog.Padding = eto.Drawing.Padding(20);
            // Width 400 with -1 height, which Eto treats as sized to content.
            Dialog.Size = eto.Drawing.Size(400, -1);
            
            var textBox = eto.Forms.TextBox();
            var spinner = eto.Forms.Spinner();
            var loading = eto.Forms.Label();
            var warnings = eto.Forms.Label();
            var okBtn = eto.Forms.Button();
            var cancelBtn = eto.Forms.Button();
            
            
            var dynLayout = eto.Forms.DynamicLayout();

            textBox.PlaceholderText = "Enter a digital service name";
            textBox.Focus();

            //buttons
            okBtn.Text = "Accept";
            okBtn.Enabled = false;
            cancelBtn.Text = "Cancel";

            //spinner
            spinner.Visible = false;
            spinner.Size = eto.Drawing.Size(22, 22);

            //loading
            loading.Height = 22;

            //warnings
            warnings.Wrap = WrapMode.Word;
            warnings.VerticalAlignment = VerticalAlignment.Top;
            warnings.TextAlignment = TextAlignment.Left;
            warnings.TextColor = eto.Drawing.Color("red");
            warnings.Height = 60;

            //layout
            dynLayout.DefaultSpacing = eto.Drawing.Size(12, 12);
            dynLayout.AddSeparateRow(textBox);
            dynLayout.AddSeparateRow(spinner, loading);
            dynLayout.AddSeparateRow(warnings);
            // The leading null acts as a stretching spacer, pushing the two buttons to the right.
            dynLayout.AddSeparateRow(null, okBtn, cancelBtn);

            Dialog.DefaultButton = okBtn;
            Dialog.AbortButton = cancelBtn;
            Dialog.Content = dynLayout;

            //handlers
            textBox.TextChanging += (object? s, ITextChangingEventArgs a) => 
            { 
                // Editing clears any warning left by a failed lookup.
                warnings.Text = null; 
                ServiceNameText = a.NewText;
                // Accept stays disabled until the box holds text, so an empty name cannot be
                // submitted by clicking.
                Dialog.DefaultButton.Enabled = !string.IsNullOrEmpty(a.NewText);
            };

            Dialog.AbortButton.Click += Cancel;
            Dialog.DefaultButton.ClickAsync += async (sender, args) =>
            {
                loading.Text = "Loading...";
                spinner.Enabled = true;
                spinner.Visible = true;

                try
                {
                    // Close is reached only when the handler returns; a thrown exception skips it,
                    // leaving the dialog open with the message in the red label, and finally hides
                    // the spinner either way.
                    Dialog.Close(await handler(ServiceNameText));
                }
                catch (Exception ex)
                {
                    warnings.Text = ex.Message;
                }
                finally
                {
                    spinner.Visible = false;
                    spinner.Enabled = false;
                    loading.Text = null;
                }
            };
        }

        /// <summary>
        /// Completes with whatever result was passed to Close.
        /// </summary>
        public async ValueTask<IDigitalServicesDialogResult> Open(IControl owner)
        {
            return await Dialog.ShowModalAsync(owner);
        }

        private void Cancel(object? sender, EventArgs args)
        {
            Dialog.Close(new DigitalServicesDialogResult
            {
                Result = DialogResult.Cancel
            });
        }
    }
}
