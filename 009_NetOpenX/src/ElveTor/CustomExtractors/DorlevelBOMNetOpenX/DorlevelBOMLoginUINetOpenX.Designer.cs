using System.ComponentModel;

namespace ElveTor.CustomExtractors.DorlevelBOMNetOpenX
{
    partial class DorlevelBOMLoginUINetOpenX
    {
        /// <summary> 
        /// Gerekli tasarımcı değişkeni.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Kullanılan tüm kaynakları temizler.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Tasarımcı desteği için gerekli metot - bu metodun 
        ///  içeriğini kod düzenleyici ile değiştirmeyin.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        #endregion
    }
}
