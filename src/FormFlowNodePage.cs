/*
 * Modal dialog that edits the web and mobile label, page and parameter of one flow node extension
 * page. Add or Edit fills _flowNodeExtendPage before ShowDialog, the Load handler copies it into
 * the controls, and the OK handler copies the controls back before closing with OK. The static
 * method then saves the record through Access. Cancel closes the dialog without changing the
 * record.
 */
using System;
using System.Windows.Forms;

namespace City.CaseManager
{
    public partial class FormFlowNodePage : Form
    {
        public static FlowNodeExtendPage Add(IWin32Window owner, int flowNodeId, int order = 0)
        {
            using (var form = new FormFlowNodePage())
            {
                FlowNode flowNode = Access.GetFlowNode(flowNodeId);
                // Throws before the dialog is shown when the id has no flow node; the using block
                // still disposes the form.
                if (flowNode == null) throw new Exception("流程节点不存在。");
                form._flowNodeExtendPage = new FlowNodeExtendPage();
                form._flowNodeExtendPage.FlowName = flowNode.FlowName;
                form._flowNodeExtendPage.NodeName = flowNode.Name;
                // The caller supplies Order; FormFlowNodePages passes one more than the largest
                // Order it lists.
                form._flowNodeExtendPage.Order = order;
                if (form.ShowDialog(owner) != DialogResult.OK) return null;
                // Only a dialog closed with OK reaches this save; the caller selects the new row
                // by the returned record's ID.
                return Access.AddFlowNodeExtendPage(form._flowNodeExtendPage);
            }
        }

        public static FlowNodeExtendPage Edit(IWin32Window owner, FlowNodeExtendPage flowNodeExtendPage)
        {
            using (var form = new FormFlowNodePage())
            {
                form._flowNodeExtendPage = new FlowNodeExtendPage // 编辑副本: 保存成功时返回它, 调用者的对象不变
                {
                    ID = flowNodeExtendPage.ID, FlowName = flowNodeExtendPage.FlowName, NodeName = flowNodeExtendPage.NodeName, Order = flowNodeExtendPage.Order,
                    WebLabel = flowNodeExtendPage.WebLabel, WebPage = flowNodeExtendPage.WebPage, WebParam = flowNodeExtendPage.WebParam,
                    MobileLabel = flowNodeExtendPage.MobileLabel, MobilePage = flowNodeExtendPage.MobilePage, MobileParam = flowNodeExtendPage.MobileParam
                };
                if (form.ShowDialog(owner) != DialogResult.OK) return null;
                // A failed update returns null just like a cancel, so the caller treats both the
                // same way.
                if (!Access.UpdateFlowNodeExtendPage(form._flowNodeExtendPage)) return null;
                return form._flowNodeExtendPage;
            }
        }

        /// <summary>
        /// Add or Edit sets this before ShowDialog, because the Load handler dereferences it as
        /// soon as the form is shown.
        /// </summary>
        private FlowNodeExtendPage _flowNodeExtendPage = null;

        public FormFlowNodePage()
        {
            InitializeComponent();
        }

        private void FormFlowNodePage_Load(object sender, EventArgs e)
        {
            LoadFlowNodeExtendPage();
        }

        private void LoadFlowNodeExtendPage()
        {
            // Read-only display: for example, flow "A" and node "B" show as "A\B".
            textBoxFlowNode.Text = string.Format("{0}\\{1}", _flowNodeExtendPage.FlowName, _flowNodeExtendPage.NodeName);
            textBoxWebLabel.Text = _flowNodeExtendPage.WebLabel;
            // Setting Text instead of picking an item lets a stored page that is not in the list
            // still appear. The list holds only the placeholder entry.
            comboBoxWebPage.Text = _flowNodeExtendPage.WebPage;
            textBoxWebPageParam.Text = _flowNodeExtendPage.WebParam;
            textBoxMobileLabel.Text = _flowNodeExtendPage.MobileLabel;
            comboBoxMobilePage.Text = _flowNodeExtendPage.MobilePage;
            textBoxMobilePageParam.Text = _flowNodeExtendPage.MobileParam;
        }

        private void iOK_Click(object sender, EventArgs e)
        {
            _flowNodeExtendPage.WebLabel = textBoxWebLabel.Text;
            _flowNodeExtendPage.WebPage = comboBoxWebPage.Text;
            _flowNodeExtendPage.WebParam = textBoxWebPageParam.Text;
            _flowNodeExtendPage.MobileLabel = textBoxMobileLabel.Text;
            _flowNodeExtendPage.MobilePage = comboBoxMobilePage.Text;
            _flowNodeExtendPage.MobileParam = textBoxMobilePageParam.Text;
            // Setting DialogResult closes the modal form and makes ShowDialog return OK.
            DialogResult = DialogResult.OK;
        }
    }
}
