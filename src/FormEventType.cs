/*
 * Runs a modal dialog that adds or edits one event-type record through the static Access class.
 * The constructor fills the business-type and table lists first. When editing, it then copies the
 * stored record into the controls. On OK, FetchValidEventType reads the controls back into an
 * EventType, and that object is passed to Access for an update or an insert. The resulting id
 * reaches the caller through EventTypeId. Field-list boxes are stored wrapped in commas and are
 * shown without them, and typing a name refills the code-prefix box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using City.CaseManager;
using City;

namespace City.CaseManager
{
	public class FormEventType : Form
	{
		private Label label1;
		private TextBox textBoxName;
		private Label label2;
		private TextBox textBoxCode;
		private Label label3;
		private ComboBox comboBoxBusinessType;
		private Label label4;
		private ComboBox comboBoxTable;
		private CheckBox checkBoxReportable;
		private CheckBox checkBoxEditable;
		private Label label5;
		private Button iSummaryFields;
		private TextBox textBoxSummaryFields;
		private Label label6;
		private TextBox textBoxReportFields;
		private Button iReportFields;
		private Label label7;
		private TextBox textBoxDisplayFields;
		private Button iDisplayFields;
		private Label label8;
		private TextBox textBoxEditFields;
		private Button iEditFields;
		private Button iOK;
		private Button iCancel;
		private Label label9;
		private TextBox textBoxRoles;
		private Button iRoles;
		/// <summary>
		/// Marks each control that fails validation with an icon on its left; FetchValidEventType
		/// clears all marks before each new check, so only the current failures remain.
		/// </summary>
		private ErrorProvider errorProvider;
		private CheckBox checkBoxReportFromMobile;
		private CheckBox checkBoxReportFromWeb;
		private Button iTopWhere;
		private TextBox textBoxTopWhere;
		private Label label10;
		private Button iDealPage;
		private TextBox textBoxDealPage;
		private Label label11;
		private Button iRelatedEventFields;
		private Button iRelatedEvent;
		private TextBox textBoxRelatedEventFields;
		private TextBox textBoxRelatedEvent;
		private Label label13;
		private Label label12;
		private Button iInterfaceConfig;
		private TextBox textBoxInterfaceConfig;
		private Label label14;
		private Button iTransitFields;
		private TextBox textBoxTransitFields;
		private Label label15;
		/// <summary>
		/// These three radio buttons map to CreateMode 0 (Report), 1 (Dispatch) and 2 (ByUser) in
		/// both LoadEventType and FetchValidEventType.
		/// </summary>
		private RadioButton radioCreateModeByUser;
		private RadioButton radioCreateModeDispatch;
		private RadioButton radioCreateModeReport;
		private Label label16;
        private Button iReportPage;
        private TextBox textBoxReportPage;
        private Label label17;
		private int _eventTypeId = 0;		// The edited event type id.
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// After a successful add this holds the id returned by Access.AddEventType rather than the
		/// 0 passed to the constructor.
		/// </summary>
		public int EventTypeId { get { return _eventTypeId; } }

		/************************************************************************
		 * 添加事件类型。小于等于零的id表示新添加事件类型。成功添加时方法返回
		 * 大于零的整数，用户取消或出现错误时，返回小于等于零的整数。
		 ***********************************************************************/
		public static int AddEventType(IWin32Window owner)
		{
			// Id 0 makes the constructor skip LoadEventType and makes iOK_Click insert rather than
			// update; the using block disposes the form after EventTypeId has been read.
			using( FormEventType form = new FormEventType(0) )
			{
				form.Text = "添加事件类型";
				if( form.ShowDialog(owner) != DialogResult.OK )
					return 0;
				else
					return form.EventTypeId;
			}
		}

		/************************************************************************
		 * 编辑事件类型。小于等于零的id表示新添加事件类型。成功编辑时方法返回
		 * 大于零的整数，用户取消或出现错误时，返回小于等于零的整数。
		 ***********************************************************************/
		public static int EditEventType(IWin32Window owner, int eventTypeId)
		{
			// On OK this returns the same id that was passed in, because iOK_Click only reassigns
			// _eventTypeId on the add path.
			using( FormEventType form = new FormEventType(eventTypeId) )
			{
				form.Text = "修改事件类型";
				if( form.ShowDialog(owner) != DialogResult.OK )
					return 0;
				else
					return form.EventTypeId;
			}
		}

		public FormEventType(int eventTypeId)
		{
			InitializeComponent ();

			_eventTypeId = eventTypeId;		// 将要编辑的事件类型对象的Id

			// Both lists must be filled before LoadEventType runs, so that setting
			// comboBoxTable.Text, a DropDownList, can match an existing item.
			LoadBusinessType();
			LoadTables();
			if( _eventTypeId > 0 )
                LoadEventType();   // 读取事件类型对象的信息

		}

		private void LoadEventType()
		{
			// The constructor already checks this; the guard keeps the method harmless if it is
			// called for a new record.
			if( _eventTypeId < 1 )
				return;

			EventType et = Access.GetEventType(_eventTypeId);	// 读取事件类型信息
			if( et == null )
			{
				MessageBox.Show("事件类型不存在。");
				return;
			}
			// The name must be set before the code: assigning textBoxName.Text fires
			// textBoxName_TextChanged, which overwrites textBoxCode. The next line then restores
			// the stored code.
			textBoxName.Text = et.Name;							// 显示名称
			textBoxCode.Text = et.Code;							// 显示编码
			comboBoxBusinessType.Text = et.BusinessType;		// 显示业务类型
			comboBoxTable.Text = et.TableName;					// 显示事件主表
			checkBoxReportable.Checked = et.Reportable;			// 显示是否支持客户端上报
			// If CreateMode is outside 0 to 2, all three radios end up unchecked.
			radioCreateModeReport.Checked = et.CreateMode==0;	// 显示上报方式：只上报
			radioCreateModeDispatch.Checked = et.CreateMode==1;	// 显示上报方式：上报并派单
			radioCreateModeByUser.Checked = et.CreateMode==2;	// 显示上报方式：由用户选择
			checkBoxEditable.Checked = et.Editable;				// 显示上报后是否可编辑
			checkBoxReportFromMobile.Checked = et.ReportFromMobile;	// 显示手持端是否可上报
			checkBoxReportFromWeb.Checked = et.ReportFromWeb;	// 显示桌面端是否可上报

			// Stored lists carry leading and trailing commas, for example ",a,b,", which this trim
			// turns into "a,b" for display.
			textBoxSummaryFields.Text = et.SummaryFields.Trim(new char[]{',', ' '});	// 显示摘要字段列表
			textBoxReportFields.Text = et.ReportFields.Trim(new char[]{',', ' '});		// 显示上报字段列表
			textBoxDisplayFields.Text = et.DisplayFields.Trim(new char[]{',', ' '});	// 显示显示字段列表
			textBoxEditFields.Text = et.EditableFields.Trim(new char[]{',',' '});		// 显示编辑字段列表
			textBoxTransitFields.Text = et.TransitFields.Trim(new char[]{',',' '});		// 显示转单字段列表
			textBoxRoles.Text = et.Roles.Trim(new char[]{',',' '});			// 显示角色列表

			textBoxTopWhere.Text = et.TopWhere;					// 显示置顶条件
			textBoxReportPage.Text = et.ReportPage;				// 显示上报视图
			textBoxDealPage.Text = et.DealPage;					// 显示处理视图
			textBoxRelatedEvent.Text = et.RelatedEvents;		// 显示关联事件
			textBoxRelatedEventFields.Text = et.RelatedEventFields;	// 显示关联字段
			textBoxInterfaceConfig.Text = et.InterfaceConfig;	// 显示接口配置
		}

		private void LoadBusinessType()
		{
			// 将已经配置过的业务类型显示在列表中
			foreach( string item in Access.QueryBusinessTypes() )
			{
				comboBoxBusinessType.Items.Add(item);
			}
		}

		private void LoadTables()
		{
			// 将事件表显示在列表中
			foreach( Table item in Access.QueryEventTables() )
			{
				comboBoxTable.Items.Add(item);
			}
			// Only a new event type gets a preselected table. The outer loop breaks after its
			// first item, so only the first unconfigured table is tried. That table is selected
			// only if its ID matches an entry already in the list.
			if( _eventTypeId < 1 )
			{
				Table t = null ;
				foreach ( Table item in Access.QueryUnconfiguredEventTables() )
				{
					foreach ( Table item2 in comboBoxTable.Items )
					{
						if( item.ID == item2.ID )
						{
							// The matching instance from comboBoxTable.Items is selected, not the
							// one from the unconfigured query, so the selection refers to an item
							// actually in the list.
							t = item2;
							break;
						}
					}
					break;
				}
				if(t != null)
					comboBoxTable.SelectedItem = t;
			}
		}


		private bool CheckControlTextEmpty(Control control,string text,string errorText)
		{
			// Trims the control's own text in place, so the trimmed value is what the user sees.
			// It returns true and sets an error mark only when nothing is left.
			control.Text = control.Text.Trim();
			if( !string.IsNullOrEmpty(control.Text) )
				return false;
			SetControlError(control,errorText);
			return true;
		}
		private void SetControlError(Control control,string errorText)
		{
			errorProvider.SetError(control,errorText);
			errorProvider.SetIconAlignment(control,ErrorIconAlignment.MiddleLeft);
		}

		// 将界面上的内容汇总并检测是否正确
		private EventType FetchValidEventType()
		{
			EventType et = new EventType();
			// When editing, the stored record is reloaded so that properties not shown on this
			// form keep their saved values. A null here, meaning the record is gone, makes the
			// method return null without any message.
			if( _eventTypeId > 0 )
				et = Access.GetEventType(_eventTypeId);		// 读取事件类型信息

			if( et == null )
				return null;

			// 用户输入的名字，编码，业务类型，事件主表
			et.Name = textBoxName.Text.Trim();
			et.Code = textBoxCode.Text.Trim();
			et.BusinessType = comboBoxBusinessType.Text.Trim();
			et.TableName = comboBoxTable.Text.Trim();
			et.Reportable = checkBoxReportable.Checked;
			et.ReportFromMobile = checkBoxReportFromMobile.Checked;
			et.ReportFromWeb = checkBoxReportFromWeb.Checked;
			// Chained assignments: a checked radio sets its value, and if none is checked,
			// CreateMode keeps its previous value. Example: only Dispatch checked gives 0 → no
			// change, 1, no change, so the result is 1.
			et.CreateMode = radioCreateModeReport.Checked ? 0 : et.CreateMode;
			et.CreateMode = radioCreateModeDispatch.Checked ? 1 : et.CreateMode;
			et.CreateMode = radioCreateModeByUser.Checked ? 2 : et.CreateMode;
			et.Editable = checkBoxEditable.Checked;
			// Summary fields are stored without the surrounding commas that the other lists get.
			et.SummaryFields = string.Format("{0}",textBoxSummaryFields.Text.Trim(new char[]{',',' '}));
			// Example: " a,b, " is trimmed of commas and spaces to "a,b" and stored as ",a,b,"; an
			// empty box gives ",,", which the checks below reset to "".
			et.ReportFields = string.Format(",{0},",textBoxReportFields.Text.Trim(new char[]{',',' '}));
			et.DisplayFields = string.Format(",{0},",textBoxDisplayFields.Text.Trim(new char[]{',',' '}));
			et.EditableFields = string.Format(",{0},",textBoxEditFields.Text.Trim(new char[]{',',' '}));
			et.TransitFields = string.Format(",{0},",textBoxTransitFields.Text.Trim(new char[]{',',' '}));
			et.Roles = string.Format(",{0},",textBoxRoles.Text.Trim(new char[]{',',' '}));
			et.TopWhere = textBoxTopWhere.Text.Trim();
			et.ReportPage = textBoxReportPage.Text.Trim();
			et.DealPage = textBoxDealPage.Text.Trim();
			et.RelatedEvents = textBoxRelatedEvent.Text.Trim();
			et.RelatedEventFields = textBoxRelatedEventFields.Text.Trim();
			et.InterfaceConfig = textBoxInterfaceConfig.Text.Trim();

			if( et.ReportFields == ",,")
				et.ReportFields = "";

			if( et.DisplayFields == ",,")
				et.DisplayFields = "";

			if( et.EditableFields == ",,")
				et.EditableFields = "";

			if( et.TransitFields == ",,")
				et.TransitFields = "";
			if( et.Roles == ",,")
				et.Roles = "";

			// 检查名字、编码、业务类型正确性
			// 名称不可以为空
			bool failed = false;
			// Every check below runs without returning early, so all failing controls are marked
			// in a single pass.
			errorProvider.Clear();
			if( CheckControlTextEmpty(textBoxName,et.Name,"必须填写") )
				failed = true;
			// 编码不可以为空
			if( CheckControlTextEmpty(textBoxCode,et.Code,"必须填写") )
				failed = true;
			// 业务类型不可以为空
			if( CheckControlTextEmpty(comboBoxBusinessType,et.BusinessType,"必须选择或填写") )
				failed = true;
			// 事件主表不可以为空
			if( CheckControlTextEmpty(comboBoxTable,et.TableName,"必须选择主表") )
				failed = true;
			// 摘要字段不可以为空
			if( CheckControlTextEmpty(textBoxSummaryFields,et.SummaryFields,"必须选择或填写") )
				failed = true;

			// Roles are mandatory only when client reporting is enabled. An empty roles box stored
			// as ",," has already been turned into "" above.
			if( et.Reportable )
				if( CheckControlTextEmpty(textBoxRoles,et.Roles,"当允许客户端上报时，需填写或选择角色权限") )
					failed = true;

			// 不能与其它事件类型名称重复
			if( et.Name != "" && Access.IsEventNameRepeat(et) )
			{
				SetControlError(textBoxName,"与已有事件重复");
				failed = true;
			}
			// 不能与其它事件类型编码前缀重复
			if( et.Code != "" && Access.IsEventCodeRepeat(et) )
			{
				SetControlError(textBoxCode,"与已有事件重复");
				failed = true;
			}
			// A null result means at least one control is marked, and the dialog stays open.
			return (failed ? null : et);
		}

		private string getSpell(string cnChar)
		{
			// Encodes one character as GB2312. Only results longer than one byte go through the
			// range lookup; single-byte characters such as ASCII are returned unchanged.
			byte[] arrCN = System.Text.Encoding.GetEncoding("GB2312").GetBytes(cnChar);
			if(arrCN.Length > 1)
			{
				int area = arrCN[0];
				int pos = arrCN[1];
				// The first two bytes form a big-endian 16-bit value, for example bytes 0xB0 and
				// 0xA1 give 0xB0A1.
				int code = (area<<8)+pos;
				int[] areacode = {45217,45253,45761,46318,46826,47010,47297,47614,48119,48119,49062,49324,49896,50371,50614,50622,50906,51387,51446,52218,52698,52698,52698,52980,53689,54481};
				for(int i=0;i<26;i++)
				{
					// Each range i runs from areacode[i] up to, but not including, areacode[i+1];
					// the last range ends at 55290.
					int max=55290;
					if(i<25)
						max=areacode[i+1];
					if(areacode[i]<=code && code<max)
					{
						// Range index i becomes the byte 65+i, so i = 0 gives "A" and i = 2 gives
						// "C".
						byte[] result = {(byte)(65+i)};
						return System.Text.Encoding.GetEncoding("GB2312").GetString(result);
					}
				}
				// Values below the first bound or at or above 55290 leave the character unchanged.
				return cnChar;
			}
			else
				return cnChar;
		}

		/// <summary>
		/// Converts each character separately and concatenates the results, so the output can hold
		/// both mapped letters and unchanged characters.
		/// </summary>
		private string GetChineseSpell(string strText)
		{
			int len = strText.Length;
			string myStr="";
			for(int i=0;i<len;i++)
			{
				myStr+=getSpell(strText.Substring(i,1));
			}
			return myStr;
		}

		private void iOK_Click(object sender, System.EventArgs e)
		{
			EventType et = FetchValidEventType();	// 检查并读取用户输入数据
			if( et == null )
				return;

			if( _eventTypeId > 0 )	// 修改事件类型
			{
				// The object from FetchValidEventType may not carry this id, so it is set
				// explicitly before the update.
				et.ID = _eventTypeId;					// 赋值有效的id !!!
				if( ! Access.UpdateEventType(et) )		// 修改事件类型
				{
					MessageBox.Show("更新事件类型信息失败。");
					return;
				}
			}
			else					// 新添加事件类型
			{
				// The returned object's ID decides success; on success _eventTypeId takes the new
				// ID so that EventTypeId reports it.
				et = Access.AddEventType(et);			// 添加事件类型
				if( et.ID < 1 )							// 添加事件类型失败
				{
					MessageBox.Show("添加事件类型信息失败。");
					return;
				}
				// 保存
				_eventTypeId = et.ID;
			}
			// 成功添加或修改了事件类型
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Runs on every name change, including the one made by LoadEventType, and replaces any
		/// code the user typed.
		/// </summary>
		private void textBoxName_TextChanged(object sender, System.EventArgs e)
		{
			string ret;
			ret=GetChineseSpell(textBoxName.Text);
			// Example: the name "Ab12" converts to "Ab12", so the code becomes "Ab"; a
			// one-character name clears the code.
			if(ret.Length<2)
			{
				textBoxCode.Text="";
			}
			else
			{
				textBoxCode.Text=ret.Substring(0,2);
			}
			
		}

		private void iSummaryFields_Click(object sender, System.EventArgs e)
		{
			// The field-set editor needs the main table's name, so nothing opens until a table is
			// chosen.
			if( string.IsNullOrEmpty(comboBoxTable.Text) )
			{
				MessageBox.Show("请先选择 \"事件主表\"");
				return;
			}
			string fields = textBoxSummaryFields.Text;
			// The text box changes only when the editor returns true; otherwise the previous list
			// is kept.
			if( FormFieldset.EditFieldset(comboBoxTable.Text,ref fields) == false )
				return;

			textBoxSummaryFields.Text = fields;
		}

		private void iReportFields_Click(object sender, System.EventArgs e)
		{
			if( string.IsNullOrEmpty(comboBoxTable.Text) )
			{
				MessageBox.Show("请先选择 \"事件主表\"");
				return;
			}
			string fields = textBoxReportFields.Text;
			if( FormFieldset.EditFieldset(comboBoxTable.Text,ref fields) == false )
				return;

			textBoxReportFields.Text = fields;
		}

		private void iDisplayFields_Click(object sender, System.EventArgs e)
		{
			if( string.IsNullOrEmpty(comboBoxTable.Text) )
			{
				MessageBox.Show("请先选择 \"事件主表\"");
				return;
			}
			string fields = textBoxDisplayFields.Text;
			if( FormFieldset.EditFieldset(comboBoxTable.Text,ref fields) == false )
				return;

			textBoxDisplayFields.Text = fields;
		}

		private void iEditFields_Click(object sender, System.EventArgs e)
		{
			if( string.IsNullOrEmpty(comboBoxTable.Text) )
			{
				MessageBox.Show("请先选择 \"事件主表\"");
				return;
			}
			string fields = textBoxEditFields.Text;
			if( FormFieldset.EditFieldset(comboBoxTable.Text,ref fields) == false )
				return;

			textBoxEditFields.Text = fields;
		}
		private void iTransitFields_Click(object sender, System.EventArgs e)
		{
			if( string.IsNullOrEmpty(comboBoxTable.Text) )
			{
				MessageBox.Show("请先选择 \"事件主表\"");
				return;
			}
			string fields = textBoxTransitFields.Text;
			if( FormFieldset.EditFieldset(comboBoxTable.Text,ref fields) == false )
				return;

			textBoxTransitFields.Text = fields;
		}

		private void checkBoxReportable_CheckedChanged(object sender, System.EventArgs e)
		{
			// The designer starts both boxes checked and disabled. Their Checked state is saved by
			// FetchValidEventType even while they are disabled.
			checkBoxReportFromWeb.Enabled = checkBoxReportable.Checked;
			checkBoxReportFromMobile.Enabled = checkBoxReportable.Checked;
		}

		private void iRoles_Click(object sender, System.EventArgs e)
		{
			string roles = textBoxRoles.Text;
			// 编辑用户组
			if( FormGroups.EditGroups(ref roles) == false )
				return;
			textBoxRoles.Text = roles;
		}

		private void iTopWhere_Click(object sender, System.EventArgs e)
		{
			string where = textBoxTopWhere.Text;
			if( FormTextEditor.EditText(this,ref where,null) == false )
				return;
			// Only a confirmed edit is written back, trimmed; the page, event and interface-config
			// buttons below follow the same pattern.
			textBoxTopWhere.Text = where.Trim();
		}

		private void iReportPage_Click(object sender, System.EventArgs e)
		{
			string page = textBoxReportPage.Text;
			if( FormTextEditor.EditText(this,ref page,null) == false )
				return;
			textBoxReportPage.Text = page.Trim();
		}

		private void iDealPage_Click(object sender, System.EventArgs e)
		{
			string page = textBoxDealPage.Text;
			if( FormTextEditor.EditText(this,ref page,null) == false )
				return;
			textBoxDealPage.Text = page.Trim();
		}

		private void iRelatedEvent_Click(object sender, System.EventArgs e)
		{
			string events = textBoxRelatedEvent.Text;
			if( FormTextEditor.EditText(this,ref events,null) == false )
				return;
			textBoxRelatedEvent.Text = events.Trim();
		}

		private void iRelatedEventFields_Click(object sender, System.EventArgs e)
		{
			if( string.IsNullOrEmpty(comboBoxTable.Text) )
			{
				MessageBox.Show("请先选择 \"事件主表\"");
				return;
			}
			string fields = textBoxRelatedEventFields.Text;
			if( FormFieldset.EditFieldset(comboBoxTable.Text,ref fields) == false )
				return;

			textBoxRelatedEventFields.Text = fields;
		}

		private void iInterfaceConfig_Click(object sender, System.EventArgs e)
		{
			string config = textBoxInterfaceConfig.Text;
			if( FormTextEditor.EditText(this,ref config,null) == false )
				return;
			textBoxInterfaceConfig.Text = config.Trim();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components holds the ErrorProvider created in InitializeComponent, so it is
				// disposed along with the form.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.textBoxCode = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.comboBoxBusinessType = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.comboBoxTable = new System.Windows.Forms.ComboBox();
			this.checkBoxReportable = new System.Windows.Forms.CheckBox();
			this.checkBoxEditable = new System.Windows.Forms.CheckBox();
			this.label5 = new System.Windows.Forms.Label();
			this.iSummaryFields = new System.Windows.Forms.Button();
			this.textBoxSummaryFields = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.textBoxReportFields = new System.Windows.Forms.TextBox();
			this.iReportFields = new System.Windows.Forms.Button();
			this.label7 = new System.Windows.Forms.Label();
			this.textBoxDisplayFields = new System.Windows.Forms.TextBox();
			this.iDisplayFields = new System.Windows.Forms.Button();
			this.label8 = new System.Windows.Forms.Label();
			this.textBoxEditFields = new System.Windows.Forms.TextBox();
			this.iEditFields = new System.Windows.Forms.Button();
			this.iOK = new System.Windows.Forms.Button();
			this.iCancel = new System.Windows.Forms.Button();
			this.label9 = new System.Windows.Forms.Label();
			this.textBoxRoles = new System.Windows.Forms.TextBox();
			this.iRoles = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.checkBoxReportFromWeb = new System.Windows.Forms.CheckBox();
			this.checkBoxReportFromMobile = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.textBoxTopWhere = new System.Windows.Forms.TextBox();
			this.iTopWhere = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.textBoxDealPage = new System.Windows.Forms.TextBox();
			this.iDealPage = new System.Windows.Forms.Button();
			this.label12 = new System.Windows.Forms.Label();
			this.textBoxRelatedEvent = new System.Windows.Forms.TextBox();
			this.iRelatedEvent = new System.Windows.Forms.Button();
			this.label13 = new System.Windows.Forms.Label();
			this.textBoxRelatedEventFields = new System.Windows.Forms.TextBox();
			this.iRelatedEventFields = new System.Windows.Forms.Button();
			this.label14 = new System.Windows.Forms.Label();
			this.textBoxInterfaceConfig = new System.Windows.Forms.TextBox();
			this.iInterfaceConfig = new System.Windows.Forms.Button();
			this.label15 = new System.Windows.Forms.Label();
			this.textBoxTransitFields = new System.Windows.Forms.TextBox();
			this.iTransitFields = new System.Windows.Forms.Button();
			this.label16 = new System.Windows.Forms.Label();
			this.radioCreateModeReport = new System.Windows.Forms.RadioButton();
			this.radioCreateModeDispatch = new System.Windows.Forms.RadioButton();
			this.radioCreateModeByUser = new System.Windows.Forms.RadioButton();
			this.label17 = new System.Windows.Forms.Label();
			this.textBoxReportPage = new System.Windows.Forms.TextBox();
			this.iReportPage = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(18, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "事件名称：";
			// 
			// textBoxName
			// 
			this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxName.Location = new System.Drawing.Point(89, 12);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(194, 21);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(289, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(65, 12);
			this.label2.TabIndex = 2;
			this.label2.Text = "编码前缀：";
			// 
			// textBoxCode
			// 
			this.textBoxCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxCode.Location = new System.Drawing.Point(360, 12);
			this.textBoxCode.Name = "textBoxCode";
			this.textBoxCode.Size = new System.Drawing.Size(48, 21);
			this.textBoxCode.TabIndex = 3;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(18, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(65, 12);
			this.label3.TabIndex = 4;
			this.label3.Text = "业务类型：";
			// 
			// comboBoxBusinessType
			// 
			this.comboBoxBusinessType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxBusinessType.FormattingEnabled = true;
			this.comboBoxBusinessType.Location = new System.Drawing.Point(89, 39);
			this.comboBoxBusinessType.Name = "comboBoxBusinessType";
			this.comboBoxBusinessType.Size = new System.Drawing.Size(319, 20);
			this.comboBoxBusinessType.TabIndex = 5;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(18, 68);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(65, 12);
			this.label4.TabIndex = 6;
			this.label4.Text = "事件主表：";
			// 
			// comboBoxTable
			// 
			this.comboBoxTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.comboBoxTable.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxTable.FormattingEnabled = true;
			this.comboBoxTable.Location = new System.Drawing.Point(89, 65);
			this.comboBoxTable.Name = "comboBoxTable";
			this.comboBoxTable.Size = new System.Drawing.Size(319, 20);
			this.comboBoxTable.TabIndex = 7;
			// 
			// checkBoxReportable
			// 
			this.checkBoxReportable.AutoSize = true;
			this.checkBoxReportable.Location = new System.Drawing.Point(89, 91);
			this.checkBoxReportable.Name = "checkBoxReportable";
			this.checkBoxReportable.Size = new System.Drawing.Size(288, 16);
			this.checkBoxReportable.TabIndex = 8;
			this.checkBoxReportable.Text = "客户端上报和派单（需配置事件权限、受理流程）";
			this.checkBoxReportable.UseVisualStyleBackColor = true;
			this.checkBoxReportable.CheckedChanged += new System.EventHandler(this.checkBoxReportable_CheckedChanged);
			// 
			// checkBoxEditable
			// 
			this.checkBoxEditable.AutoSize = true;
			this.checkBoxEditable.Location = new System.Drawing.Point(89, 135);
			this.checkBoxEditable.Name = "checkBoxEditable";
			this.checkBoxEditable.Size = new System.Drawing.Size(204, 16);
			this.checkBoxEditable.TabIndex = 11;
			this.checkBoxEditable.Text = "上报后可编辑（需配置编辑字段）";
			this.checkBoxEditable.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(18, 182);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(65, 12);
			this.label5.TabIndex = 16;
			this.label5.Text = "摘要字段：";
			// 
			// iSummaryFields
			// 
			this.iSummaryFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iSummaryFields.Location = new System.Drawing.Point(385, 178);
			this.iSummaryFields.Name = "iSummaryFields";
			this.iSummaryFields.Size = new System.Drawing.Size(23, 23);
			this.iSummaryFields.TabIndex = 18;
			this.iSummaryFields.Text = "＋";
			this.iSummaryFields.UseVisualStyleBackColor = true;
			this.iSummaryFields.Click += new System.EventHandler(this.iSummaryFields_Click);
			// 
			// textBoxSummaryFields
			// 
			this.textBoxSummaryFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxSummaryFields.Location = new System.Drawing.Point(89, 179);
			this.textBoxSummaryFields.MaxLength = 500;
			this.textBoxSummaryFields.Name = "textBoxSummaryFields";
			this.textBoxSummaryFields.Size = new System.Drawing.Size(296, 21);
			this.textBoxSummaryFields.TabIndex = 17;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(18, 209);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(65, 12);
			this.label6.TabIndex = 19;
			this.label6.Text = "上报字段：";
			// 
			// textBoxReportFields
			// 
			this.textBoxReportFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxReportFields.Location = new System.Drawing.Point(89, 206);
			this.textBoxReportFields.MaxLength = 8000;
			this.textBoxReportFields.Name = "textBoxReportFields";
			this.textBoxReportFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxReportFields.Size = new System.Drawing.Size(296, 21);
			this.textBoxReportFields.TabIndex = 20;
			// 
			// iReportFields
			// 
			this.iReportFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iReportFields.Location = new System.Drawing.Point(385, 205);
			this.iReportFields.Name = "iReportFields";
			this.iReportFields.Size = new System.Drawing.Size(23, 23);
			this.iReportFields.TabIndex = 21;
			this.iReportFields.Text = "＋";
			this.iReportFields.UseVisualStyleBackColor = true;
			this.iReportFields.Click += new System.EventHandler(this.iReportFields_Click);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(18, 236);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(65, 12);
			this.label7.TabIndex = 22;
			this.label7.Text = "显示字段：";
			// 
			// textBoxDisplayFields
			// 
			this.textBoxDisplayFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDisplayFields.Location = new System.Drawing.Point(89, 233);
			this.textBoxDisplayFields.MaxLength = 8000;
			this.textBoxDisplayFields.Name = "textBoxDisplayFields";
			this.textBoxDisplayFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxDisplayFields.Size = new System.Drawing.Size(296, 21);
			this.textBoxDisplayFields.TabIndex = 23;
			// 
			// iDisplayFields
			// 
			this.iDisplayFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iDisplayFields.Location = new System.Drawing.Point(385, 232);
			this.iDisplayFields.Name = "iDisplayFields";
			this.iDisplayFields.Size = new System.Drawing.Size(23, 23);
			this.iDisplayFields.TabIndex = 24;
			this.iDisplayFields.Text = "＋";
			this.iDisplayFields.UseVisualStyleBackColor = true;
			this.iDisplayFields.Click += new System.EventHandler(this.iDisplayFields_Click);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(18, 263);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(65, 12);
			this.label8.TabIndex = 25;
			this.label8.Text = "编辑字段：";
			// 
			// textBoxEditFields
			// 
			this.textBoxEditFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxEditFields.Location = new System.Drawing.Point(89, 260);
			this.textBoxEditFields.MaxLength = 8000;
			this.textBoxEditFields.Name = "textBoxEditFields";
			this.textBoxEditFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxEditFields.Size = new System.Drawing.Size(296, 21);
			this.textBoxEditFields.TabIndex = 26;
			// 
			// iEditFields
			// 
			this.iEditFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iEditFields.Location = new System.Drawing.Point(385, 259);
			this.iEditFields.Name = "iEditFields";
			this.iEditFields.Size = new System.Drawing.Size(23, 23);
			this.iEditFields.TabIndex = 27;
			this.iEditFields.Text = "＋";
			this.iEditFields.UseVisualStyleBackColor = true;
			this.iEditFields.Click += new System.EventHandler(this.iEditFields_Click);
			// 
			// iOK
			// 
			this.iOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iOK.Location = new System.Drawing.Point(252, 515);
			this.iOK.Name = "iOK";
			this.iOK.Size = new System.Drawing.Size(75, 23);
			this.iOK.TabIndex = 52;
			this.iOK.Text = "确定";
			this.iOK.UseVisualStyleBackColor = true;
			this.iOK.Click += new System.EventHandler(this.iOK_Click);
			// 
			// iCancel
			// 
			this.iCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.iCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.iCancel.Location = new System.Drawing.Point(333, 515);
			this.iCancel.Name = "iCancel";
			this.iCancel.Size = new System.Drawing.Size(75, 23);
			this.iCancel.TabIndex = 53;
			this.iCancel.Text = "取消";
			this.iCancel.UseVisualStyleBackColor = true;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(18, 317);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(65, 12);
			this.label9.TabIndex = 31;
			this.label9.Text = "事件权限：";
			// 
			// textBoxRoles
			// 
			this.textBoxRoles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRoles.Location = new System.Drawing.Point(89, 314);
			this.textBoxRoles.MaxLength = 500;
			this.textBoxRoles.Name = "textBoxRoles";
			this.textBoxRoles.Size = new System.Drawing.Size(296, 21);
			this.textBoxRoles.TabIndex = 32;
			// 
			// iRoles
			// 
			this.iRoles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iRoles.Location = new System.Drawing.Point(385, 313);
			this.iRoles.Name = "iRoles";
			this.iRoles.Size = new System.Drawing.Size(23, 23);
			this.iRoles.TabIndex = 33;
			this.iRoles.Text = "＋";
			this.iRoles.UseVisualStyleBackColor = true;
			this.iRoles.Click += new System.EventHandler(this.iRoles_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider.ContainerControl = this;
			// 
			// checkBoxReportFromWeb
			// 
			this.checkBoxReportFromWeb.AutoSize = true;
			this.checkBoxReportFromWeb.Checked = true;
			this.checkBoxReportFromWeb.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxReportFromWeb.Enabled = false;
			this.checkBoxReportFromWeb.Location = new System.Drawing.Point(111, 113);
			this.checkBoxReportFromWeb.Name = "checkBoxReportFromWeb";
			this.checkBoxReportFromWeb.Size = new System.Drawing.Size(48, 16);
			this.checkBoxReportFromWeb.TabIndex = 9;
			this.checkBoxReportFromWeb.Text = "前端";
			this.checkBoxReportFromWeb.UseVisualStyleBackColor = true;
			// 
			// checkBoxReportFromMobile
			// 
			this.checkBoxReportFromMobile.AutoSize = true;
			this.checkBoxReportFromMobile.Checked = true;
			this.checkBoxReportFromMobile.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxReportFromMobile.Enabled = false;
			this.checkBoxReportFromMobile.Location = new System.Drawing.Point(165, 113);
			this.checkBoxReportFromMobile.Name = "checkBoxReportFromMobile";
			this.checkBoxReportFromMobile.Size = new System.Drawing.Size(48, 16);
			this.checkBoxReportFromMobile.TabIndex = 10;
			this.checkBoxReportFromMobile.Text = "手持";
			this.checkBoxReportFromMobile.UseVisualStyleBackColor = true;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(18, 344);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(65, 12);
			this.label10.TabIndex = 34;
			this.label10.Text = "置顶条件：";
			// 
			// textBoxTopWhere
			// 
			this.textBoxTopWhere.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTopWhere.Location = new System.Drawing.Point(89, 341);
			this.textBoxTopWhere.MaxLength = 500;
			this.textBoxTopWhere.Name = "textBoxTopWhere";
			this.textBoxTopWhere.Size = new System.Drawing.Size(296, 21);
			this.textBoxTopWhere.TabIndex = 35;
			// 
			// iTopWhere
			// 
			this.iTopWhere.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iTopWhere.Location = new System.Drawing.Point(385, 340);
			this.iTopWhere.Name = "iTopWhere";
			this.iTopWhere.Size = new System.Drawing.Size(23, 23);
			this.iTopWhere.TabIndex = 36;
			this.iTopWhere.Text = "＋";
			this.iTopWhere.UseVisualStyleBackColor = true;
			this.iTopWhere.Click += new System.EventHandler(this.iTopWhere_Click);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(18, 398);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(65, 12);
			this.label11.TabIndex = 40;
			this.label11.Text = "处理视图：";
			// 
			// textBoxDealPage
			// 
			this.textBoxDealPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxDealPage.Location = new System.Drawing.Point(89, 395);
			this.textBoxDealPage.MaxLength = 500;
			this.textBoxDealPage.Name = "textBoxDealPage";
			this.textBoxDealPage.Size = new System.Drawing.Size(296, 21);
			this.textBoxDealPage.TabIndex = 41;
			// 
			// iDealPage
			// 
			this.iDealPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iDealPage.Location = new System.Drawing.Point(385, 394);
			this.iDealPage.Name = "iDealPage";
			this.iDealPage.Size = new System.Drawing.Size(23, 23);
			this.iDealPage.TabIndex = 42;
			this.iDealPage.Text = "＋";
			this.iDealPage.UseVisualStyleBackColor = true;
			this.iDealPage.Click += new System.EventHandler(this.iDealPage_Click);
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(18, 425);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(65, 12);
			this.label12.TabIndex = 43;
			this.label12.Text = "关联事件：";
			// 
			// textBoxRelatedEvent
			// 
			this.textBoxRelatedEvent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRelatedEvent.Location = new System.Drawing.Point(89, 422);
			this.textBoxRelatedEvent.MaxLength = 500;
			this.textBoxRelatedEvent.Name = "textBoxRelatedEvent";
			this.textBoxRelatedEvent.Size = new System.Drawing.Size(296, 21);
			this.textBoxRelatedEvent.TabIndex = 44;
			// 
			// iRelatedEvent
			// 
			this.iRelatedEvent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iRelatedEvent.Location = new System.Drawing.Point(385, 421);
			this.iRelatedEvent.Name = "iRelatedEvent";
			this.iRelatedEvent.Size = new System.Drawing.Size(23, 23);
			this.iRelatedEvent.TabIndex = 45;
			this.iRelatedEvent.Text = "＋";
			this.iRelatedEvent.UseVisualStyleBackColor = true;
			this.iRelatedEvent.Click += new System.EventHandler(this.iRelatedEvent_Click);
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(18, 452);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(65, 12);
			this.label13.TabIndex = 46;
			this.label13.Text = "关联字段：";
			// 
			// textBoxRelatedEventFields
			// 
			this.textBoxRelatedEventFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxRelatedEventFields.Location = new System.Drawing.Point(89, 449);
			this.textBoxRelatedEventFields.MaxLength = 500;
			this.textBoxRelatedEventFields.Name = "textBoxRelatedEventFields";
			this.textBoxRelatedEventFields.Size = new System.Drawing.Size(296, 21);
			this.textBoxRelatedEventFields.TabIndex = 47;
			// 
			// iRelatedEventFields
			// 
			this.iRelatedEventFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iRelatedEventFields.Location = new System.Drawing.Point(385, 448);
			this.iRelatedEventFields.Name = "iRelatedEventFields";
			this.iRelatedEventFields.Size = new System.Drawing.Size(23, 23);
			this.iRelatedEventFields.TabIndex = 48;
			this.iRelatedEventFields.Text = "＋";
			this.iRelatedEventFields.UseVisualStyleBackColor = true;
			this.iRelatedEventFields.Click += new System.EventHandler(this.iRelatedEventFields_Click);
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(18, 479);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(65, 12);
			this.label14.TabIndex = 49;
			this.label14.Text = "接口配置：";
			// 
			// textBoxInterfaceConfig
			// 
			this.textBoxInterfaceConfig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxInterfaceConfig.Location = new System.Drawing.Point(89, 476);
			this.textBoxInterfaceConfig.MaxLength = 500;
			this.textBoxInterfaceConfig.Name = "textBoxInterfaceConfig";
			this.textBoxInterfaceConfig.Size = new System.Drawing.Size(296, 21);
			this.textBoxInterfaceConfig.TabIndex = 50;
			// 
			// iInterfaceConfig
			// 
			this.iInterfaceConfig.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iInterfaceConfig.Location = new System.Drawing.Point(385, 475);
			this.iInterfaceConfig.Name = "iInterfaceConfig";
			this.iInterfaceConfig.Size = new System.Drawing.Size(23, 23);
			this.iInterfaceConfig.TabIndex = 51;
			this.iInterfaceConfig.Text = "＋";
			this.iInterfaceConfig.UseVisualStyleBackColor = true;
			this.iInterfaceConfig.Click += new System.EventHandler(this.iInterfaceConfig_Click);
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(18, 290);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(65, 12);
			this.label15.TabIndex = 28;
			this.label15.Text = "转单字段：";
			// 
			// textBoxTransitFields
			// 
			this.textBoxTransitFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxTransitFields.Location = new System.Drawing.Point(89, 287);
			this.textBoxTransitFields.MaxLength = 8000;
			this.textBoxTransitFields.Name = "textBoxTransitFields";
			this.textBoxTransitFields.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxTransitFields.Size = new System.Drawing.Size(296, 21);
			this.textBoxTransitFields.TabIndex = 29;
			// 
			// iTransitFields
			// 
			this.iTransitFields.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iTransitFields.Location = new System.Drawing.Point(385, 286);
			this.iTransitFields.Name = "iTransitFields";
			this.iTransitFields.Size = new System.Drawing.Size(23, 23);
			this.iTransitFields.TabIndex = 30;
			this.iTransitFields.Text = "＋";
			this.iTransitFields.UseVisualStyleBackColor = true;
			this.iTransitFields.Click += new System.EventHandler(this.iTransitFields_Click);
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(18, 159);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(65, 12);
			this.label16.TabIndex = 12;
			this.label16.Text = "上报方式：";
			// 
			// radioCreateModeReport
			// 
			this.radioCreateModeReport.AutoSize = true;
			this.radioCreateModeReport.Location = new System.Drawing.Point(89, 157);
			this.radioCreateModeReport.Name = "radioCreateModeReport";
			this.radioCreateModeReport.Size = new System.Drawing.Size(59, 16);
			this.radioCreateModeReport.TabIndex = 13;
			this.radioCreateModeReport.TabStop = true;
			this.radioCreateModeReport.Text = "仅上报";
			this.radioCreateModeReport.UseVisualStyleBackColor = true;
			// 
			// radioCreateModeDispatch
			// 
			this.radioCreateModeDispatch.AutoSize = true;
			this.radioCreateModeDispatch.Location = new System.Drawing.Point(154, 157);
			this.radioCreateModeDispatch.Name = "radioCreateModeDispatch";
			this.radioCreateModeDispatch.Size = new System.Drawing.Size(83, 16);
			this.radioCreateModeDispatch.TabIndex = 14;
			this.radioCreateModeDispatch.TabStop = true;
			this.radioCreateModeDispatch.Text = "上报并派单";
			this.radioCreateModeDispatch.UseVisualStyleBackColor = true;
			// 
			// radioCreateModeByUser
			// 
			this.radioCreateModeByUser.AutoSize = true;
			this.radioCreateModeByUser.Location = new System.Drawing.Point(243, 157);
			this.radioCreateModeByUser.Name = "radioCreateModeByUser";
			this.radioCreateModeByUser.Size = new System.Drawing.Size(83, 16);
			this.radioCreateModeByUser.TabIndex = 15;
			this.radioCreateModeByUser.TabStop = true;
			this.radioCreateModeByUser.Text = "由用户选择";
			this.radioCreateModeByUser.UseVisualStyleBackColor = true;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(18, 371);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(65, 12);
			this.label17.TabIndex = 37;
			this.label17.Text = "上报视图：";
			// 
			// textBoxReportPage
			// 
			this.textBoxReportPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxReportPage.Location = new System.Drawing.Point(89, 368);
			this.textBoxReportPage.MaxLength = 500;
			this.textBoxReportPage.Name = "textBoxReportPage";
			this.textBoxReportPage.Size = new System.Drawing.Size(296, 21);
			this.textBoxReportPage.TabIndex = 38;
			// 
			// iReportPage
			// 
			this.iReportPage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.iReportPage.Location = new System.Drawing.Point(385, 367);
			this.iReportPage.Name = "iReportPage";
			this.iReportPage.Size = new System.Drawing.Size(23, 23);
			this.iReportPage.TabIndex = 39;
			this.iReportPage.Text = "＋";
			this.iReportPage.UseVisualStyleBackColor = true;
			this.iReportPage.Click += new System.EventHandler(this.iReportPage_Click);
			// 
			// FormEventType
			// 
			this.AcceptButton = this.iOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.iCancel;
			this.ClientSize = new System.Drawing.Size(420, 550);
			this.Controls.Add(this.radioCreateModeByUser);
			this.Controls.Add(this.radioCreateModeDispatch);
			this.Controls.Add(this.radioCreateModeReport);
			this.Controls.Add(this.iCancel);
			this.Controls.Add(this.iOK);
			this.Controls.Add(this.iTransitFields);
			this.Controls.Add(this.iEditFields);
			this.Controls.Add(this.iDisplayFields);
			this.Controls.Add(this.iReportFields);
			this.Controls.Add(this.iInterfaceConfig);
			this.Controls.Add(this.iRelatedEventFields);
			this.Controls.Add(this.iRelatedEvent);
			this.Controls.Add(this.iReportPage);
			this.Controls.Add(this.iDealPage);
			this.Controls.Add(this.iTopWhere);
			this.Controls.Add(this.iRoles);
			this.Controls.Add(this.iSummaryFields);
			this.Controls.Add(this.checkBoxEditable);
			this.Controls.Add(this.checkBoxReportFromMobile);
			this.Controls.Add(this.checkBoxReportFromWeb);
			this.Controls.Add(this.checkBoxReportable);
			this.Controls.Add(this.comboBoxTable);
			this.Controls.Add(this.comboBoxBusinessType);
			this.Controls.Add(this.textBoxTransitFields);
			this.Controls.Add(this.textBoxEditFields);
			this.Controls.Add(this.textBoxDisplayFields);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.textBoxReportFields);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.textBoxInterfaceConfig);
			this.Controls.Add(this.textBoxRelatedEventFields);
			this.Controls.Add(this.textBoxRelatedEvent);
			this.Controls.Add(this.textBoxReportPage);
			this.Controls.Add(this.textBoxDealPage);
			this.Controls.Add(this.textBoxTopWhere);
			this.Controls.Add(this.label14);
			this.Controls.Add(this.textBoxRoles);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.textBoxSummaryFields);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label17);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.textBoxCode);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.textBoxName);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label16);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 435);
			this.Name = "FormEventType";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "新建事件类型";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

	}
}
