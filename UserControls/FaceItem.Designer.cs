namespace UserControls
{
    partial class FaceItem
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
