using System.Windows.Forms;

namespace ZenreTix
{
    /// <summary>
    /// 車両編集
    /// </summary>
    public partial class frmVehicleEdit : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmVehicleEdit()
        {
            InitializeComponent();
        }
    }
}
