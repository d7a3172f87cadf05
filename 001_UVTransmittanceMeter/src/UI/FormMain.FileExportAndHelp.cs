/*
 * Handles the main window's toolbar commands for project files, chart and report export, and help
 * dialogs, and sets up the result grids and the measurement-info tree. Each handler gets a path
 * from the user through a file dialog and passes the work to _viewModel, whose UiState holds the
 * saved flag, the current project path and the result collections these handlers read. The
 * create-new and open commands share a save-first prompt: Cancel stops, No goes ahead at once, and
 * Yes saves through SaveData with a callback that continues only when the save reports success.
 * Image and PDF exports render chartControlTransSpectrum into a memory stream and read it back as
 * an Image before using it. The Init methods set column captions and field names and bind them to
 * UiState collections.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using Globalization;
using UV_TransmittanceMeter.Data.Entity;
using UV_TransmittanceMeter.Properties;
using UV_TransmittanceMeter.Tool;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using WebAPI.Tables;
using DevExpress.XtraReports.UI;
using Bitmap = System.Drawing.Bitmap;

namespace UV_TransmittanceMeter.UI {
    public partial class FormMain : BaseForm {
        /// <summary>
        /// Starts a fresh project, and skips the prompt when UiState reports the current data as
        /// saved.
        /// </summary>
        private void BarLargeButtonItemCreateNew_ItemClick(object sender, ItemClickEventArgs e) {
            if (_viewModel.UiState.IsSaved) {
                CreateNewData();
                return;
            }

            // Three-way prompt: Yes saves first, No drops the unsaved data and creates new data,
            // and Cancel leaves everything as it is.
            DialogResult result = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("是否保存当前数据？"), MultiLanguage.ToMultiLanguage("提示"),
                new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });
            if (result == DialogResult.Cancel) {
                return;
            }

            // Passed to SaveData so that new data is created only after the save outcome is known;
            // a failed save keeps the current project in place.
            Action<bool> afterSave = (bool isSuccess) => {
                if (!isSuccess) {
                    return;
                }

                CreateNewData();
            };

            if (result == DialogResult.Yes) {
                // A project that was never saved has no file name, so the user picks one; closing
                // that dialog without OK means nothing is saved and no new data is created.
                if (_viewModel.UiState.ProjectFileName == null) {
                    SaveFileDialog path = new SaveFileDialog() { Filter = "UV-TransmittanceMeter Project(*.project)|*.project" };
                    if (path.ShowDialog() == DialogResult.OK) {
                        _viewModel.SaveData(path.FileName, afterSave);
                    }
                } else {
                    _viewModel.SaveData(_viewModel.UiState.ProjectFileName, afterSave);
                }
            }

            // No discards the unsaved changes without writing them anywhere.
            if (result == DialogResult.No) {
                CreateNewData();
            }
        }

        private void BarButtonItemExportImage_ItemClick(object sender, ItemClickEventArgs e) {
            // Export is refused while there are no measurement results, and the notice goes
            // through MessageAction; nothing is shown if no handler is attached to it.
            if (_viewModel.UiState.MeasureResultItems.Count == 0) {
                _viewModel.MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("请先测试样品"), null,
                    new[] { DialogResult.OK }, 0);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog {
                FileName = "chart.png",
                Filter = "PNG Image|*.png|JPEG Image|*.jpg|Bitmap Image|*.bmp",
                FilterIndex = 0,
                CheckPathExists = true,
                AddExtension = true
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                string filePath = saveFileDialog.FileName;
                // The extension picks the encoder and is lowercased so ".JPG" also matches;
                // anything other than .jpg or .bmp, including .png, is saved as PNG.
                string extension = Path.GetExtension(filePath).ToLower();
                ImageFormat format;

                switch (extension) {
                    case ".jpg":
                        format = ImageFormat.Jpeg;
                        break;
                    case ".bmp":
                        format = ImageFormat.Bmp;
                        break;
                    default:
                        format = ImageFormat.Png;
                        break;
                }

                try {
                    // The chart is rendered to memory and read back so a title strip can be drawn
                    // above it before the file is written.
                    using (MemoryStream stream = new MemoryStream()) {
                        chartControlTransSpectrum.ExportToImage(stream, (DevExpress.Drawing.DXImageFormat)format);
                        stream.Seek(0, SeekOrigin.Begin);
                        Image image = Image.FromStream(stream);

                        // 创建一个新的Bitmap，其尺寸为原始图像的尺寸加上标题的高度
                        Bitmap newBitmap = new Bitmap(image.Width, image.Height + 50);
                        // The title takes the top 50 pixels; for example, an 800x600 chart becomes
                        // an 800x650 bitmap with the chart drawn from y = 50 down.
                        Graphics g = Graphics.FromImage(newBitmap);

                        // 在新的Bitmap上绘制标题
                        g.DrawString(dockPanelSpectrumTrans.Text, new Font("宋体", 18, FontStyle.Bold), Brushes.Black, new PointF(0, 0));

                        // 在新的Bitmap上绘制原始图像
                        g.DrawImage(image, 0, 50);

                        // 保存新的Bitmap到文件
                        newBitmap.Save(filePath, format);
                    }

                    // The success message appears only after the file is written; any exception
                    // from rendering, decoding or saving goes to the catch and is shown with its
                    // message.
                    FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("保存成功"), MultiLanguage.ToMultiLanguage("提示"),
                        new[] { DialogResult.OK });
                } catch (Exception exception) {
                    FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("保存失败") + ": " + exception.Message, MultiLanguage.ToMultiLanguage("提示"),
                        new[] { DialogResult.OK });
                }
            }
        }

        private void BarButtonItemExportTransSpectrumExcel_ItemClick(object sender, ItemClickEventArgs e) {
            // Same guard as the image export: with no measurement results, no workbook is written.
            if (_viewModel.UiState.MeasureResultItems.Count == 0) {
                _viewModel.MessageAction?.Invoke(MultiLanguage.ToMultiLanguage("请先测试样品"), null,
                    new[] { DialogResult.OK }, 0);
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog {
                Filter = "Excel Office97-2003(*.xls)|*.xls|Excel Office2007(*.xlsx)|*.xlsx",
                FilterIndex = 0,
                OverwritePrompt = true,
                AddExtension = true
            };

            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                // Only the chosen file name, with the extension the dialog added, is passed on;
                // the writing itself happens in ExportExcel.
                _viewModel.ExportExcel(saveFileDialog.FileName);
            }
        }

        private void BarLargeButtonItemOpenData_ItemClick(object sender, ItemClickEventArgs e) {
            // The open dialog is created once, so both the direct path and the after-save callback
            // use the same instance.
            OpenFileDialog dialog = new OpenFileDialog { Filter = "UV-TransmittanceMeter Project(*.project)|*.project" };
            if (_viewModel.UiState.IsSaved) {
                if (dialog.ShowDialog() == DialogResult.OK) {
                    _viewModel.OpenData(dialog.FileName);
                }
            } else {
                DialogResult result = FormShowHelper.ShowMessage(MultiLanguage.ToMultiLanguage("是否保存当前数据？"), MultiLanguage.ToMultiLanguage("提示"),
                    new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel });
                if (result == DialogResult.Cancel) {
                    return;
                }

                // Runs when the save completes; the open dialog appears only if the save
                // succeeded, and a file is opened only if the user then confirms one.
                Action<bool> afterSave = (bool isSuccess) => {
                    if (isSuccess && dialog.ShowDialog() == DialogResult.OK) {
                        _viewModel.OpenData(dialog.FileName);
                    }
                };

                if (result == DialogResult.Yes) {
                    // If the user cancels this save dialog, nothing is saved and nothing is
                    // opened.
                    if (_viewModel.UiState.ProjectFileName == null) {
                        SaveFileDialog path = new SaveFileDialog { Title = MultiLanguage.ToMultiLanguage("保存"), Filter = "UV-TransmittanceMeter Project(*.project)|*.project" };
                        if (path.ShowDialog() == DialogResult.OK) {
                            _viewModel.SaveData(path.FileName, afterSave);
                        }
                    } else {
                        // The open dialog follows only after the save reports success.
                        _viewModel.SaveData(_viewModel.UiState.ProjectFileName, afterSave);
                    }
                    // Returning here keeps the code below from also showing the open dialog, so
                    // after Yes the file is opened only through the callback.
                    return;
                }

                // Reached after No; it leads straight to the open dialog.
                if (dialog.ShowDialog() == DialogResult.OK) {
                    _viewModel.OpenData(dialog.FileName);
                }
            }
        }

        private void BarLargeButtonItemSaveData_ItemClick(object sender, ItemClickEventArgs e) {
            // An empty path counts as no path here and leads to the save dialog, while the
            // create-new and open prompts test only for null.
            if (!string.IsNullOrEmpty(_viewModel.UiState.ProjectFileName)) {
                // No completion callback is passed here, unlike in the save-first prompts above.
                _viewModel.SaveData(_viewModel.UiState.ProjectFileName);
            } else {
                SaveFileDialog path = new SaveFileDialog { Filter = "UV-TransmittanceMeter Project(*.project)|*.project" };
                if (path.ShowDialog() == DialogResult.OK) {
                    _viewModel.SaveData(path.FileName);
                }
            }
        }

        private void BarLargeButtonItemSaveAs_ItemClick(object sender, ItemClickEventArgs e) {
            // Save As always asks for a path, even when the project already has one.
            SaveFileDialog path = new SaveFileDialog { Filter = "UV-TransmittanceMeter Project(*.project)|*.project" };
            if (path.ShowDialog() == DialogResult.OK) {
                _viewModel.SaveData(path.FileName);
            }
        }

        private void BarLargeButtonItemAbout_ItemClick(object sender, ItemClickEventArgs e) {
            FormShowHelper.ShowDialog(new FormAbout(), FormBorderStyle.FixedDialog);
        }

        /// <summary>
        /// The check's exceptions are caught inside the task and returned as text, so none escapes
        /// this async void handler.
        /// </summary>
        private async void BarLargeButtonItemCheckNewVersion_ItemClick(object sender, ItemClickEventArgs e) {
            // The update check runs on a worker thread and is awaited; the update form is shown
            // afterwards on the UI thread.
            Versions newVersions = null;
            // The task result is an error text: empty on success, or the exception message on
            // failure.
            string result = await Task.Run(() => {
                try {
                    // newVersions is set only when CheckVersionUpdate returns true; the lambda
                    // captures it, and it is read after the await.
                    if (_viewModel.CheckVersionUpdate(out Versions versions, false)) {
                        newVersions = versions;
                    }

                    return string.Empty;
                } catch (Exception exception) {
                    return exception.Message;
                }
            });

            // The two checks are independent: the update form shows when a newer version was
            // found, and the failure message shows when the check threw.
            if (newVersions != null) {
                FormShowHelper.ShowDialog(new FormUpdate(newVersions), FormBorderStyle.FixedDialog);
            }

            if (!string.IsNullOrEmpty(result)) {
                FormShowHelper.ShowMessage("CheckVersionUpdate fail: " + result, "", new[] { DialogResult.OK }, 0, this);
            }
        }

        private void BarLargeButtonItemCreateSample_ItemClick(object sender, ItemClickEventArgs e) {
            _viewModel.CreateNewSample();
        }

        /// <summary>
        /// Exports the PDF that covers all samples; for the picture, the chart is switched to the
        /// sample results for a moment.
        /// </summary>
        private async void BarButtonItemExportPDFAll_ItemClick(object sender, ItemClickEventArgs e) {
            // 用于保存Pdf的对话框
            SaveFileDialog saveFileDialog = new SaveFileDialog {
                Title = MultiLanguage.ToMultiLanguage("保存Pdf"),
                Filter = MultiLanguage.ToMultiLanguage("PDF文件 (*.pdf) | *.pdf")
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }

            // 创建要写入的文件流
            using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write)) {
                // 创建要写入的图片流
                using (MemoryStream ms = new MemoryStream()) {
                    // The chart is redrawn with the per-sample results and captured as BMP, then
                    // switched back to the measurement results so the on-screen chart shows them
                    // again.
                    UpdateChart(_viewModel.UiState.SampleResultItems);
                    chartControlTransSpectrum.ExportToImage(ms, DevExpress.Drawing.DXImageFormat.Bmp);
                    UpdateChart(_viewModel.UiState.MeasureResultItems);

                    // Rewinds to the start before decoding, because ExportToImage leaves the
                    // position at the end of the written data.
                    ms.Seek(0, SeekOrigin.Begin);
                    Image image = Image.FromStream(ms);
                    // The await sits inside both using blocks, so the file stream and the memory
                    // stream stay open until the report is written.
                    await _viewModel.ExportAllPdfReport(stream, image);
                }
            }
        }

        /// <summary>
        /// Exports a report from the chart as it is shown now, without switching its data.
        /// </summary>
        private async void BarButtonItemExportPDFCurrent_ItemClick(object sender, ItemClickEventArgs e) {
            // 用于保存Pdf的对话框
            SaveFileDialog saveFileDialog = new SaveFileDialog {
                Title = MultiLanguage.ToMultiLanguage("保存Pdf"),
                Filter = MultiLanguage.ToMultiLanguage("PDF文件 (*.pdf) | *.pdf")
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }

            // 创建要写入的文件流
            using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write)) {
                // 创建要写入的图片流
                using (MemoryStream ms = new MemoryStream()) {
                    chartControlTransSpectrum.ExportToImage(ms, DevExpress.Drawing.DXImageFormat.Bmp);
                    ms.Seek(0, SeekOrigin.Begin);
                    Image image = Image.FromStream(ms);
                    await _viewModel.ExportPdfReport(stream, image);
                }
            }
        }

        /// <summary>
        /// Opens a preview instead of writing a file, so no path is asked for.
        /// </summary>
        private void BarButtonItemExportUPFReport_ItemClick(object sender, ItemClickEventArgs e) {
            // 创建要写入的图片流
            using (MemoryStream ms = new MemoryStream()) {
                chartControlTransSpectrum.ExportToImage(ms, DevExpress.Drawing.DXImageFormat.Bmp);
                ms.Seek(0, SeekOrigin.Begin);
                Image image = Image.FromStream(ms);
                // Arguments in order: operator, customer, device model, serial number, an empty
                // string, the chart image, all measurement results and the selected sample result.
                XtraReport report = new XtraReportUPF(_viewModel.UiState.MeasureInfo.OperatorPerson,
                    _viewModel.UiState.MeasureInfo.CustomerInfo,
                    _viewModel.UiState.DeviceModel, _viewModel.UiState.SerialNumber, "", image,
                    _viewModel.UiState.MeasureResultItems,
                    _viewModel.UiState.SampleResultItemSelect);
                // The preview is shown inside the using, so the memory stream the image was read
                // from stays open while the dialog is up.
                report.ShowPreviewDialog();
            }
        }

        /// <summary>
        /// Same steps as the current-report export above, calling the same ExportPdfReport.
        /// </summary>
        private async void BarButtonItemExportPdf_ItemClick(object sender, ItemClickEventArgs e) {
            // 用于保存Pdf的对话框
            SaveFileDialog saveFileDialog = new SaveFileDialog {
                Title = MultiLanguage.ToMultiLanguage("保存Pdf"),
                Filter = MultiLanguage.ToMultiLanguage("PDF文件 (*.pdf) | *.pdf")
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK) {
                return;
            }

            // 创建要写入的文件流
            using (FileStream stream = new FileStream(saveFileDialog.FileName, FileMode.Create, FileAccess.Write)) {
                // 创建要写入的图片流
                using (MemoryStream ms = new MemoryStream()) {
                    chartControlTransSpectrum.ExportToImage(ms, DevExpress.Drawing.DXImageFormat.Bmp);
                    ms.Seek(0, SeekOrigin.Begin);
                    Image image = Image.FromStream(ms);
                    await _viewModel.ExportPdfReport(stream, image);
                }
            }
        }

        /// <summary>
        /// Resets the data through the view model first, then asks for measurement info with fields
        /// filled in from the current info.
        /// </summary>
        private void CreateNewData() {
            _viewModel.CreateNewData();
            Action<MeasureInfo> applyInfo = (MeasureInfo measureInfo) => {
                _viewModel.ChangeMeasureInfo(measureInfo);
            };

            // The dialog gets a new MeasureInfo with four copied fields (CreateTime is not among
            // them); the edited values come back only through applyInfo, which calls
            // ChangeMeasureInfo.
            Form dialog = new FormInputMeasureInfo(new MeasureInfo() {
                OperatorPerson = _viewModel.UiState.MeasureInfo.OperatorPerson,
                CustomerInfo = _viewModel.UiState.MeasureInfo.CustomerInfo,
                SampleRemark = _viewModel.UiState.MeasureInfo.SampleRemark,
                DeviceCode = _viewModel.UiState.MeasureInfo.DeviceCode
            }, applyInfo) {
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                MaximizeBox = false
            };
            // Modal, so this method returns only after the info dialog closes.
            dialog.ShowDialog();
        }

        private void ShowDeviceConnect() {
            // The callback given to the connect dialog turns on the calibration-time timer and
            // then starts calibration.
            FormShowHelper.ShowDialog(new FormDeviceConnect(() => {
                timerCheckCalibrationTime.Enabled = true;
                _viewModel.Calibration();
            }), FormBorderStyle.FixedDialog);
        }

        private void BarLargeButtonItemGetDevcieData_ItemClick(object sender, ItemClickEventArgs e) {
            // Fetched results arrive as a list and are passed to AddSampleResult as an array.
            FormShowHelper.ShowDialog(new FormGetDeviceData((List<SampleResult> sampleResults) => {
                _viewModel.AddSampleResult(sampleResults.ToArray());
            }), FormBorderStyle.FixedDialog);
        }

        /// <summary>
        /// 初始化样品信息表格
        /// </summary>
        private void InitTreeListMeasureInfo() {
            // MeasureInfo is read once; the tree is rebuilt from scratch on each call, so running
            // this again refreshes it without adding duplicate nodes.
            MeasureInfo measureInfo = _viewModel.UiState.MeasureInfo;
            treeListMeasureInfo.OptionsView.ShowIndicator = false;
            treeListMeasureInfo.OptionsView.ShowColumns = false;
            treeListMeasureInfo.Columns.Clear();
            // A single read-only column with no header, so each node shows one value.
            TreeListColumn column = new TreeListColumn { VisibleIndex = 0 };
            column.OptionsColumn.AllowSort = false;
            column.OptionsColumn.AllowMove = false;
            column.OptionsColumn.AllowEdit = false;
            column.OptionsFilter.AllowAutoFilter = false;
            column.OptionsFilter.AllowFilter = false;
            treeListMeasureInfo.Columns.Add(column);

            // BeginUnboundLoad and EndUnboundLoad bracket the node changes so the tree updates
            // once at the end.
            treeListMeasureInfo.BeginUnboundLoad();
            treeListMeasureInfo.Nodes.Clear();
            // Four label nodes at root level, each with one child node holding its value.
            TreeListNode root1 = treeListMeasureInfo.AppendNode(new object[] { MultiLanguage.ToMultiLanguage("操作人员") }, null);
            treeListMeasureInfo.AppendNode(new object[] { measureInfo.OperatorPerson }, root1);

            TreeListNode root2 = treeListMeasureInfo.AppendNode(new object[] { MultiLanguage.ToMultiLanguage("客户信息") }, null);
            treeListMeasureInfo.AppendNode(new object[] { measureInfo.CustomerInfo }, root2);

            TreeListNode root3 = treeListMeasureInfo.AppendNode(new object[] { MultiLanguage.ToMultiLanguage("备注") }, null);
            treeListMeasureInfo.AppendNode(new object[] { measureInfo.SampleRemark }, root3);

            TreeListNode root4 = treeListMeasureInfo.AppendNode(new object[] { MultiLanguage.ToMultiLanguage("创建时间") }, null);
            // The creation time is shown as text through the ToStrTime extension.
            treeListMeasureInfo.AppendNode(new object[] { measureInfo.CreateTime.ToStrTime() }, root4);
            treeListMeasureInfo.EndUnboundLoad();

            // Expanded so the values can be seen without clicking.
            treeListMeasureInfo.ExpandAll();
        }

        /// <summary>
        /// 初始化合计样品结果数据表格
        /// </summary>
        private void InitGridControlSampleResult() {
            gridColumnSampleNumber.Caption = MultiLanguage.ToMultiLanguage("序号");
            // These field names are string literals that must match properties of the items in
            // SampleResultItems; a renamed property leaves its column empty and gives no compile
            // error.
            gridColumnSampleNumber.FieldName = "Number";

            gridColumnSampleName.Caption = MultiLanguage.ToMultiLanguage("样品名称");
            gridColumnSampleName.FieldName = "Name";

            gridColumnSampleStandard.Caption = MultiLanguage.ToMultiLanguage("标准");
            gridColumnSampleStandard.FieldName = "Standard";

            gridColumnSampleAvgTransSpectrum.Caption = MultiLanguage.ToMultiLanguage("平均透过率");
            gridColumnSampleAvgTransSpectrum.FieldName = "AvgTrans";

            gridColumnSampleAvgUPF.Caption = MultiLanguage.ToMultiLanguage("平均UPF");
            gridColumnSampleAvgUPF.FieldName = "AvgUPF";

            gridColumnSampleAvgUVA.Caption = MultiLanguage.ToMultiLanguage("平均UVA透过率");
            gridColumnSampleAvgUVA.FieldName = "AvgUVA";

            gridColumnSampleAvgUVB.Caption = MultiLanguage.ToMultiLanguage("平均UVB透过率");
            gridColumnSampleAvgUVB.FieldName = "AvgUVB";

            gridColumnSampleUPFEvaluation.Caption = MultiLanguage.ToMultiLanguage("UPF评价");
            // These two columns use nameof, so a rename is caught at compile time; the time column
            // takes its name from SampleResult.
            gridColumnSampleUPFEvaluation.FieldName = nameof(SampleResultItem.UPFEvaluation);

            gridColumnSampleCreateTime.Caption = MultiLanguage.ToMultiLanguage("创建时间");
            gridColumnSampleCreateTime.FieldName = nameof(SampleResult.CreateTime);

            // 绑定数据源
            gridControlSample.DataSource = _viewModel.UiState.SampleResultItems;
        }

        /// <summary>
        /// 初始化测量结果数据表格
        /// </summary>
        private void InitGridControlMultipleMeasureResult() {
            gridColumnNumber.Caption = MultiLanguage.ToMultiLanguage("序号");
            gridColumnNumber.FieldName = nameof(SingleMeasureResultItem.Number);

            gridColumnTestName.Caption = MultiLanguage.ToMultiLanguage("测试名称");
            gridColumnTestName.FieldName = nameof(SingleMeasureResultItem.TestName);

            // Only the field name is set for the UPF column; its caption is not changed here.
            gridColumnUPF.FieldName = nameof(SingleMeasureResultItem.UPF);

            gridColumnAvgTransSpectrum.Caption = MultiLanguage.ToMultiLanguage("平均透过率");
            gridColumnAvgTransSpectrum.FieldName = nameof(SingleMeasureResultItem.AvgTransSpectrum);

            gridColumnUVA.Caption = MultiLanguage.ToMultiLanguage("UVA透过率");
            gridColumnUVA.FieldName = nameof(SingleMeasureResultItem.UVA);

            gridColumnUVB.Caption = MultiLanguage.ToMultiLanguage("UVB透过率");
            gridColumnUVB.FieldName = nameof(SingleMeasureResultItem.UVB);

            gridColumnUVAUVB.Caption = MultiLanguage.ToMultiLanguage("UVA/UVB");
            gridColumnUVAUVB.FieldName = nameof(SingleMeasureResultItem.UVAUVBRatio);

            gridColumnUVACut.Caption = MultiLanguage.ToMultiLanguage("UVA阻隔率");
            gridColumnUVACut.FieldName = nameof(SingleMeasureResultItem.UVACut);

            gridColumnUVBCut.Caption = MultiLanguage.ToMultiLanguage("UVB阻隔率");
            gridColumnUVBCut.FieldName = nameof(SingleMeasureResultItem.UVBCut);

            gridColumnUVCut.Caption = MultiLanguage.ToMultiLanguage("UV遮蔽率");
            gridColumnUVCut.FieldName = nameof(SingleMeasureResultItem.UVCut);

            gridColumnCriticalWavelength.Caption = MultiLanguage.ToMultiLanguage("临界波长");
            gridColumnCriticalWavelength.FieldName = nameof(SingleMeasureResultItem.CriticalWavelength);

            gridColumnCreateTime.Caption = MultiLanguage.ToMultiLanguage("采集时间");
            gridColumnCreateTime.FieldName = nameof(SingleMeasureResultItem.CreateTime);

            // 绑定数据源
            gridControlMultiple.DataSource = _viewModel.UiState.MeasureResultItems;
        }

        /// <summary>
        /// Sets up the property grid that shows a single measurement result, one captioned row per
        /// property.
        /// </summary>
        private void InitVGridControlSingleMeasureResult() {
            rowSingleMeasureResultSampleName.Properties.Caption = MultiLanguage.ToMultiLanguage("样品名称");
            rowSingleMeasureResultSampleName.Properties.FieldName = nameof(SingleMeasureResultItem.SampleName);

            rowSingleMeasureResultName.Properties.Caption = MultiLanguage.ToMultiLanguage("测试名称");
            rowSingleMeasureResultName.Properties.FieldName = nameof(SingleMeasureResultItem.TestName);

            // As in the multi-result grid, the UPF row gets a field name but no caption here.
            rowSingleMeasureResultUPF.Properties.FieldName = nameof(SingleMeasureResultItem.UPF);

            rowSingleMeasureResultAvgTransSpectrum.Properties.Caption = MultiLanguage.ToMultiLanguage("平均透过率");
            rowSingleMeasureResultAvgTransSpectrum.Properties.FieldName = nameof(SingleMeasureResultItem.AvgTransSpectrum);

            rowSingleMeasureResultUVA.Properties.Caption = MultiLanguage.ToMultiLanguage("UVA透过率");
            rowSingleMeasureResultUVA.Properties.FieldName = nameof(SingleMeasureResultItem.UVA);

            rowSingleMeasureResultUVB.Properties.Caption = MultiLanguage.ToMultiLanguage("UVB透过率");
            rowSingleMeasureResultUVB.Properties.FieldName = nameof(SingleMeasureResultItem.UVB);

            rowSingleMeasureResultUVAUVB.Properties.Caption = MultiLanguage.ToMultiLanguage("UVA/UVB");
            rowSingleMeasureResultUVAUVB.Properties.FieldName = nameof(SingleMeasureResultItem.UVAUVBRatio);

            rowSingleMeasureResultUVACut.Properties.Caption = MultiLanguage.ToMultiLanguage("UVA阻隔率");
            rowSingleMeasureResultUVACut.Properties.FieldName = nameof(SingleMeasureResultItem.UVACut);

            rowSingleMeasureResultUVBCut.Properties.Caption = MultiLanguage.ToMultiLanguage("UVB阻隔率");
            rowSingleMeasureResultUVBCut.Properties.FieldName = nameof(SingleMeasureResultItem.UVBCut);

            rowSingleMeasureResultCriticalWavelength.Properties.Caption = MultiLanguage.ToMultiLanguage("临界波长");
            rowSingleMeasureResultCriticalWavelength.Properties.FieldName = nameof(SingleMeasureResultItem.CriticalWavelength);

            // The one-item list holds the item selected when this runs; choosing another item does
            // not show here until the data source is set again.
            vGridControlSingle.DataSource = new List<SingleMeasureResultItem>() { this._viewModel.UiState.MeasureResultItemSelect };
        }
    }
}
