/*
 * Shows a version's number, build and change log with update, postpone and ignore-version choices,
 * leaving the work to a view model built from the given version info. Controls take their starting
 * values from the view model's UI state, and a handler keeps the update button's enabled flag and
 * caption in step with later changes.
 */
using System;
using System.Windows.Forms;
using Globalization;
using UV_TransmittanceMeter.Data.Entity;
using WebAPI.Tables;

namespace UV_TransmittanceMeter.UI {
	public partial class FormUpdate : BaseForm {
		private readonly ViewModelUpdate _viewModel;

		/// <summary>
		/// 窗体构造函数
		/// </summary>
		/// <param name="versions">版本信息</param>
		public FormUpdate(Versions versions) {
			InitializeComponent();
			_viewModel=new ViewModelUpdate(versions);
		}

		protected override void InitView() {
			base.InitView();
			Text=MultiLanguage.ToMultiLanguage("软件更新");
			simpleButtonNotUpdated.Text=MultiLanguage.ToMultiLanguage("暂不更新");
			simpleButtonIgnoreVersion.Text=MultiLanguage.ToMultiLanguage("忽略该版本");
			labelControlVersion.Text=$"{_viewModel.UiState.Version.Value.version}(build:{_viewModel.UiState.Version.Value.build})";
			// The log uses bare newlines, so converting them to Environment.NewLine makes the memo
			// show its line breaks.
			memoEditUpdateContent.Text=_viewModel.UiState.Version.Value.log.Replace("\n",Environment.NewLine);
			simpleButtonUpdate.Enabled=_viewModel.UiState.UpdateBtnState.Value.Item1;
			simpleButtonUpdate.Text=_viewModel.UiState.UpdateBtnState.Value.Item2;
		}

		protected override void InitData() {
			base.InitData();
			// Messages raised by the view model are shown through FormShowHelper, with this form
			// passed along.
			_viewModel.MessageAction=(content,title,buttons,delay) => FormShowHelper.ShowMessage(content,title,buttons,delay,this);
			_viewModel.UiState.UpdateBtnState.OnChanged+=value => {
				simpleButtonUpdate.Enabled=value.Item1;
				simpleButtonUpdate.Text=value.Item2;
			};
		}

		private void SimpleButtonUpdate_Click(object sender,EventArgs e) {
			_viewModel.Update();
		}

		private void SimpleButtonNotUpdated_Click(object sender,EventArgs e) {
			Close();
		}

		private void SimpleButtonIgnoreVersion_Click(object sender,EventArgs e) {
			_viewModel.IgnoreVersion();
			Close();
		}
	}
}
