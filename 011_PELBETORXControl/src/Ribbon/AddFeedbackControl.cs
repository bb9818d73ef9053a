/*
 * Builds one feedback record, lets the user attach local files to it, uploads those files to a
 * drive store and saves the record. The constructor runs the designer setup, fills the kind and
 * recipient choices, and then wires the event handlers. All handlers share the fFeedback instance.
 * InitializeFeedback creates it and binds it to the editors. The attach buttons change its file
 * list, and ShowDataFilesToTokenEdit redraws the tokens from that list. Send reads fFeedback
 * directly, uploads on a background worker, saves, and then clears fFeedback and calls
 * InitializeFeedback again to start a new record.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using PELBETOR.ChilkatRR.GDrive;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Resources;
using Roo.Exe;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Linq.Expressions;
using DevExpress.XtraBars.Docking2010;

namespace PELBETOR.XControl.Ribbon
{
    /// <summary>
    /// Add feedback user control
    /// </summary>
    public partial class AddFeedbackControl : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// e feedback
        /// </summary>
        AddFeedbackEntity eFeedback = null;
        /// <summary>
        /// e attach file
        /// </summary>
        AttachFile eAttachFile = null;
        /// <summary>
        /// f feedback
        /// </summary>
        AddFeedbackEntity fFeedback = null;
        /// <summary>
        /// The size suffixes
        /// </summary>
        private readonly string[] SizeSuffixes = { "B", "KB", "MB", "GB" };
        /// <summary>
        /// Initializes a new instance of the <see cref="AddFeedbackControl" /> class.
        /// </summary>
        public AddFeedbackControl()
        {
            // InitializeComponent must run first, because the next two calls use the controls it
            // creates.
            InitializeComponent();
            InitializeControls();
            InitializeEvents();
        }
        /// <summary>
        /// Initializes the controls.
        /// </summary>
        private void InitializeControls()
        {
            eFeedback = new AddFeedbackEntity();
            eAttachFile = new AttachFile();

            // Fills the radio group from the KindFeedback enum, using KindFeedbackToString for the
            // captions, and selects the first value.
            kindFeedbackRadioGroup.Properties.Items.AddEnum<KindFeedback>(AddFeedbackEntity.KindFeedbackToString);
            kindFeedbackRadioGroup.SelectedIndex = 0;

            // Clears the placeholder status text and progress value set in the designer.
            statusSendTextEdit.EditValue = "";
            progressBarControl.EditValue = 0;


            var lEUpload = ClsExtensionMethodsv2.ToListEnum<V_KindExe>();

            // Every V_KindExe value except these two is added as a recipient choice, using its
            // display string from Utils.DicKindExeRunnings.
            lEUpload.ForEach(kindExe => {
                if (kindExe != V_KindExe.ExeEvlaVex && kindExe != V_KindExe.ExeResetCmisd)
                {
                    recipientsCheckedComboBoxEdit.Properties.Items.Add(Utils.DicKindExeRunnings[kindExe]);
                }
            });
        }
        /// <summary>
        /// Initializes the events.
        /// </summary>
        private void InitializeEvents()
        {
            attachFilesLayoutControlGroup.CustomButtonClick += (sender, e) =>
            {
                // Creates a record with empty user and mabvbh, so files can be attached before any
                // caller has run InitializeFeedback.
                if (fFeedback.IsNull()) InitializeFeedback("", "");
                // The header buttons are told apart by the Tag strings given to them in the
                // designer.
                if (e.Button.Properties.Tag.toVString().forceEqual("addFileButton"))
                {
                    string pathFile = "".showChooseFileDialog();
                    if (pathFile.IsTrueExistFile())
                    {
                        // Links are compared case-insensitively, so picking a file that is already
                        // listed does nothing.
                        var lsF = from x in fFeedback.dataFiles.files where x.link.EqualsIgnoreCase(pathFile) select x;
                        if (lsF.IsNullOrNotAny())
                        {
                            AttachFile eF = new AttachFile()
                            {
                                link = pathFile,
                                name = pathFile.GetFileName()
                            };
                            fFeedback.dataFiles.files.Add(eF);
                            ShowDataFilesToTokenEdit();
                        }
                    }
                }
                else if (e.Button.Properties.Tag.toVString().forceEqual("removeFileButton")) 
                {
                    if (attachFilesTokenEdit.CheckedItems.IsNotNull() && attachFilesTokenEdit.CheckedItems.Count > 0)
                    {
                        // Maps each link to its list position. The keys are distinct because the
                        // add branch rejects a link that is already in the list.
                        var dicFilesNLink = fFeedback.dataFiles.files.ToDictionary(x => x.link, y => fFeedback.dataFiles.files.IndexOf(y));
                        var indexesToRemove = new List<int>();
                        foreach (TokenEditToken item in attachFilesTokenEdit.CheckedItems)
                        {
                            indexesToRemove.Add(dicFilesNLink[item.Value.toVString()]);
                        }
                        // Removes from the highest index down so the lower indexes stay valid. For
                        // example, with positions 1 and 3 checked, item 3 is removed first;
                        // removing 1 first would shift item 3 to position 2.
                        foreach (int index in indexesToRemove.OrderByDescending(i => i))
                        {
                            fFeedback.dataFiles.files.RemoveAt(index);
                        }

                        ShowDataFilesToTokenEdit();
                    }
                }
            };

            sendContentDropDownButton.Click += (sender, e) => 
            {
                // Blocks a second send while one is running; the finally block turns the button
                // back on.
                sendContentDropDownButton.Enabled = false;

                ClsBackgroundWorker bw = new ClsBackgroundWorker();

                progressBarControl.ShowProgressInTaskBar = true;
                // One step per uploaded file plus one for the save. With 2 files the maximum is 3:
                // the value reaches 2 after the uploads and is set to 3 after saving.
                progressBarControl.Properties.Maximum = fFeedback.dataFiles.files.Count + 1;
                progressBarControl.Properties.Minimum = 0;
                progressBarControl.EditValue = 0;
                bw.SetActionDoWork(() =>
                {
                    try
                    {
                    // The ForEach lambda captures iStep and increments it off the UI thread; the
                    // progress bar reads it inside Invoke.
                    int iStep = 0;
                    fFeedback.dataFiles.files.ForEach(x => 
                    {
                        // The work runs inside the background worker, so every control update is
                        // marshalled to the UI thread through Invoke.
                        statusSendTextEdit.Invoke(new Action(() =>
                        {
                            statusSendTextEdit.EditValue = "Đang upload " + x.name + "...";
                        }));

                        // Uploads the local file under its display name to the store returned by
                        // GetIdStoreFile. The JSON argument holds only nameFile, subject and
                        // recipients.
                        PELBETOR.ChilkatRR.GDrive.File feFile = fFeedback.GAcc.GoUser.GoFile.UploadFile(x.link, fFeedback.ToJsonNewtonSerialize(fFeedback.OfParaName(es => new
                        {
                            nameFile = es.nameFile,
                            subject = es.subject,
                            recipients = es.recipients
                        })), fFeedback.GetIdStoreFile(), x.name);

                        if (feFile.IsNotNull())
                        {
                            // The step count and link change only when the upload returns a file.
                            // If the result is null, the send stops with an error and nothing is
                            // saved.
                            iStep++;
                            progressBarControl.Invoke(new Action(() =>
                            {
                                progressBarControl.EditValue = iStep;
                            }));
                            // Replaces the local path with the returned web view link, so the
                            // saved record points at the uploaded copy.
                            x.link = feFile.webViewLink;
                        }
                        else
                        {
                            // The throw ends the ForEach and the catch shows this message. Files
                            // uploaded before this one keep their new links.
                            throw new InvalidOperationException("Không thể upload " + x.name);
                        }
                    });

                    statusSendTextEdit.Invoke(new Action(() =>
                    {
                        statusSendTextEdit.EditValue = "Đang lưu nội dung...";
                    }));
                    fFeedback.SaveDbBase(fFeedback);
                    progressBarControl.Invoke(new Action(() =>
                    {
                        // Shows the bar as full and then resets it to zero.
                        progressBarControl.EditValue = progressBarControl.Properties.Maximum;
                        progressBarControl.EditValue = 0;
                    }));

                    sendContentDropDownButton.Invoke(new Action(() =>
                    {
                        sendContentDropDownButton.Enabled = true;
                    }));

                    statusSendTextEdit.Invoke(new Action(() =>
                    {
                        statusSendTextEdit.EditValue = "Đã gửi thành công...";
                    }));

                    string user = fFeedback.user;
                    string mabvbh = fFeedback.mabvbh;
                    // InitializeFeedback only acts when fFeedback is null, so clearing it here
                    // lets it build a new record that keeps the same user and mabvbh.
                    fFeedback = null;
                    this.Invoke(new Action(() => InitializeFeedback(user, mabvbh)));
                    }
                    catch (System.Exception ex)
                    {
                        statusSendTextEdit.Invoke(new Action(() =>
                        {
                            statusSendTextEdit.EditValue = ex.Message;
                        }));
                    }
                    finally
                    {
                        sendContentDropDownButton.Invoke(new Action(() =>
                        {
                            sendContentDropDownButton.Enabled = true;
                        }));
                    }
                });
                bw.DoWork();
            };

            
            // Draws each token's glyph from the icon associated with the file at its local path.
            // Setting Handled keeps the default glyph from being drawn.
            this.attachFilesTokenEdit.CustomDrawTokenGlyph += (sender, e) => {
                if (e.Value.IsNotNull())
                {
                    var pathFile = e.Value.toVString();
                    Bitmap bitmap = Icon.ExtractAssociatedIcon(pathFile).ToBitmap();
                    if (bitmap != null)
                        e.Cache.Paint.DrawImage(e.Graphics, bitmap, e.GlyphBounds, new Rectangle(Point.Empty, bitmap.Size), true);

                    e.Handled = true;
                }
            };
        }
        /// <summary>
        /// Gets the size of the file size from file name URL.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        private string GetFileSizeFromFileNameURL(string filename)
        {
            // Reads the size from the local disk. FileInfo.Length throws if the file no longer
            // exists.
            var file = new FileInfo(filename);
            var sizeInBytes = file.Length;

            if (sizeInBytes < 0)
            {
                return "-";
            }

            var order = 0;
            decimal len = sizeInBytes;
            // Divides by 1024 while the rounded quotient is at least 1. For example, 1,536,000
            // bytes becomes 1500 KB and then 1.46 MB, shown as "1.5MB". Rounding makes 600 bytes
            // show as "0.6KB". Decimal rounding goes to the nearest even number, so 512 bytes
            // gives 0.5, which rounds to 0 and stays "512.0B".
            while (Math.Round(len / 1024) >= 1)
            {
                len = len / 1024;
                order++;
            }
            // Adjust the format string to your preferences. For example "{0:0.#}{1}" would
            // show a single decimal place, and no space.
            return String.Format("{0:n1}{1}", len, SizeSuffixes[order]);
        }

        /// <summary>
        /// Rebuilds the tokens from fFeedback's file list. The old tokens are cleared first so
        /// removed files disappear.
        /// </summary>
        private void ShowDataFilesToTokenEdit()
        {
            attachFilesTokenEdit.SetInvokeAction(() =>
            {
                if (attachFilesTokenEdit.HasTokens) 
                {
                    attachFilesTokenEdit.Properties.Tokens.Clear();
                    attachFilesTokenEdit.EditValue = null;
                }

                if(fFeedback.dataFiles.files.IsNotNullAndAny())
                {
                    fFeedback.dataFiles.files.ForEach(x =>
                    {
                        attachFilesTokenEdit.Properties.Tokens.Add(new TokenEditToken()
                        {
                            Description = x.name + " [" + GetFileSizeFromFileNameURL(x.link) + "]",
                            Value = x.link
                        });
                    });

                    // Joining the links with the editor's "," separator selects every token just
                    // added.
                    attachFilesTokenEdit.EditValue = fFeedback.dataFiles.files.Select(y => y.link).ToStringJoin(",");
                }
            });
        }

        /// <summary>
        /// Initializes the feedback.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="mabvbh">The mabvbh.</param>
        public void InitializeFeedback(string user, string mabvbh)
        {

            // Calls made while a record already exists change nothing, even if they pass a
            // different user or mabvbh.
            if (fFeedback.IsNull())
            {
                string defaultRecipients = Utils.NamespaceMainExe;
                // Uses Utils.NamespaceMainExe as the default recipient only when it is one of the
                // listed choices; otherwise the default is empty.
                if(recipientsCheckedComboBoxEdit.Properties.Items.Contains(defaultRecipients).IsFasle()) 
                    defaultRecipients = "";
                fFeedback = new AddFeedbackEntity()
                {
                    createDate = DateTime.Now,
                    user = user,
                    mabvbh = mabvbh,
                    recipients = defaultRecipients
                };

                // Wraps the record in a one-item list, so the designer bindings on content,
                // subject, user, mabvbh, createDate, kindFeedback and recipients read this
                // instance.
                addFeedbackEntityBindingSource.DataSource = new List<AddFeedbackEntity>()
                {
                    fFeedback
                };
                attachFileBindingSource.ResetBindings(false);
                attachFileBindingSource.ResetCurrentItem();
                attachFileBindingSource.ResetItem(0);

                if (this.layoutControl.Controls.Count > 0)
                {
                    // Runs validation on every editor placed in the layout.
                    foreach (var item in this.layoutControl.Controls)
                    {
                        if (item.IsTypeOf2<BaseEdit>())
                        {
                            BaseEdit baseEdit = item.As<BaseEdit>();
                            baseEdit.SetInvokeAction(() =>
                            {
                                baseEdit.DoValidate();
                            });
                        }
                    }
                }

                // Refreshes the recipient text and clears the status and progress left over from a
                // previous send.
                recipientsCheckedComboBoxEdit.SetInvokeAction(()=> { recipientsCheckedComboBoxEdit.RefreshEditValue(); });
                statusSendTextEdit.SetInvokeAction(() => { statusSendTextEdit.EditValue = ""; });
                progressBarControl.SetInvokeAction(()=> { progressBarControl.EditValue = 0; });

                // Redraws the tokens; for a new record the file list is empty, so this only clears
                // them.
                ShowDataFilesToTokenEdit();
            }
        }
    }
}
