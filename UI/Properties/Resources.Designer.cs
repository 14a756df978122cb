namespace UI.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]

    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]

        internal Resources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UI.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        internal static System.Drawing.Bitmap r_about_bg {
            get {
                object obj = ResourceManager.GetObject("r_about_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_app_url {
            get {
                object obj = ResourceManager.GetObject("r_app_url", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_adorn {
            get {
                object obj = ResourceManager.GetObject("r_btn_adorn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_adorn_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_adorn_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_adorn_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_adorn_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_all {
            get {
                object obj = ResourceManager.GetObject("r_btn_all", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_all_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_all_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_all_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_all_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_beginRecordMove {
            get {
                object obj = ResourceManager.GetObject("r_btn_beginRecordMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_beginRecordMove_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_beginRecordMove_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_beginRecordMove_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_beginRecordMove_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_bg_image {
            get {
                object obj = ResourceManager.GetObject("r_btn_bg_image", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_bg_image_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_bg_image_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_bg_image_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_bg_image_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_bg_music {
            get {
                object obj = ResourceManager.GetObject("r_btn_bg_music", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_bg_music_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_bg_music_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_bg_music_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_bg_music_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_buy {
            get {
                object obj = ResourceManager.GetObject("r_btn_buy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_buy_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_buy_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_buy_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_buy_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_cancel {
            get {
                object obj = ResourceManager.GetObject("r_btn_cancel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_cancel_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_cancel_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_cancel_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_cancel_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_adorn {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_adorn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_adorn_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_adorn_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_adorn_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_adorn_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_bgimage {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_bgimage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_bgimage_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_bgimage_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_bgimage_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_bgimage_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_effect {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_effect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_effect_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_effect_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_effect_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_effect_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_face {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_face", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_face_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_face_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_face_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_face_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_music {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_music", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_music_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_music_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_music_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_music_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_text {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_text_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_text_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_clear_text_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_clear_text_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_close {
            get {
                object obj = ResourceManager.GetObject("r_btn_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_close_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_close_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_close_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_close_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_confirm {
            get {
                object obj = ResourceManager.GetObject("r_btn_confirm", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_confirm_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_confirm_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_confirm_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_confirm_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_delete {
            get {
                object obj = ResourceManager.GetObject("r_btn_delete", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_delete_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_delete_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_delete_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_delete_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_deleteMove {
            get {
                object obj = ResourceManager.GetObject("r_btn_deleteMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_deleteMove_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_deleteMove_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_deleteMove_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_deleteMove_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_edit {
            get {
                object obj = ResourceManager.GetObject("r_btn_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_edit_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_edit_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_edit_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_edit_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_effect {
            get {
                object obj = ResourceManager.GetObject("r_btn_effect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_effect_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_effect_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_effect_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_effect_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_export {
            get {
                object obj = ResourceManager.GetObject("r_btn_export", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_export_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_export_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_export_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_export_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_face {
            get {
                object obj = ResourceManager.GetObject("r_btn_face", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_face_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_face_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_face_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_face_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_favoried {
            get {
                object obj = ResourceManager.GetObject("r_btn_favoried", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_favoried_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_favoried_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_favoried_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_favoried_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_fix {
            get {
                object obj = ResourceManager.GetObject("r_btn_fix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_fix_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_fix_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_fix_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_fix_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_adorn {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_adorn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_adorn_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_adorn_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_adorn_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_adorn_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_background {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_background_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_background_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_background_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_background_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_person {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_person", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_person_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_person_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_person_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_person_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_text {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_text_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_text_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_layout_text_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_layout_text_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_main_new {
            get {
                object obj = ResourceManager.GetObject("r_btn_main_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_main_new_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_main_new_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_main_new_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_main_new_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_menu {
            get {
                object obj = ResourceManager.GetObject("r_btn_menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_menu_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_menu_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_menu_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_menu_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_min {
            get {
                object obj = ResourceManager.GetObject("r_btn_min", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_min_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_min_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_min_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_min_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_move {
            get {
                object obj = ResourceManager.GetObject("r_btn_move", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_move_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_move_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_move_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_move_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_music {
            get {
                object obj = ResourceManager.GetObject("r_btn_music", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_music_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_music_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_music_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_music_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_new {
            get {
                object obj = ResourceManager.GetObject("r_btn_new", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_new_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_new_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_new_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_new_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_next {
            get {
                object obj = ResourceManager.GetObject("r_btn_next", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_next_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_next_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_next_ing {
            get {
                object obj = ResourceManager.GetObject("r_btn_next_ing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_ok {
            get {
                object obj = ResourceManager.GetObject("r_btn_ok", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_ok_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_ok_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_ok_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_ok_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_pre {
            get {
                object obj = ResourceManager.GetObject("r_btn_pre", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_pre_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_pre_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_pre_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_pre_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_record {
            get {
                object obj = ResourceManager.GetObject("r_btn_record", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_record_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_record_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_record_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_record_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_recordMoving {
            get {
                object obj = ResourceManager.GetObject("r_btn_recordMoving", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_recordMoving_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_recordMoving_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_recordMoving_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_recordMoving_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_recordOver {
            get {
                object obj = ResourceManager.GetObject("r_btn_recordOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_recordOver_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_recordOver_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_recordOver_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_recordOver_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_save {
            get {
                object obj = ResourceManager.GetObject("r_btn_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_save_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_save_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_save_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_save_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_selectimage {
            get {
                object obj = ResourceManager.GetObject("r_btn_selectimage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_selectimage_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_selectimage_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_selectimage_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_selectimage_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_text {
            get {
                object obj = ResourceManager.GetObject("r_btn_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_text_down {
            get {
                object obj = ResourceManager.GetObject("r_btn_text_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btn_text_enter {
            get {
                object obj = ResourceManager.GetObject("r_btn_text_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnLogin {
            get {
                object obj = ResourceManager.GetObject("r_btnLogin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnLogin_down {
            get {
                object obj = ResourceManager.GetObject("r_btnLogin_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnLogin_enter {
            get {
                object obj = ResourceManager.GetObject("r_btnLogin_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnLogOff {
            get {
                object obj = ResourceManager.GetObject("r_btnLogOff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnLogOff_down {
            get {
                object obj = ResourceManager.GetObject("r_btnLogOff_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnLogOff_enter {
            get {
                object obj = ResourceManager.GetObject("r_btnLogOff_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnRegister {
            get {
                object obj = ResourceManager.GetObject("r_btnRegister", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnRegister_down {
            get {
                object obj = ResourceManager.GetObject("r_btnRegister_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_btnRegister_enter {
            get {
                object obj = ResourceManager.GetObject("r_btnRegister_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_chk_checked {
            get {
                object obj = ResourceManager.GetObject("r_chk_checked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_chk_notchecked {
            get {
                object obj = ResourceManager.GetObject("r_chk_notchecked", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lable_layout_text {
            get {
                object obj = ResourceManager.GetObject("r_lable_layout_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_angle {
            get {
                object obj = ResourceManager.GetObject("r_lbl_angle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_hight {
            get {
                object obj = ResourceManager.GetObject("r_lbl_hight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_layout_adorn {
            get {
                object obj = ResourceManager.GetObject("r_lbl_layout_adorn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_layout_background {
            get {
                object obj = ResourceManager.GetObject("r_lbl_layout_background", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_layout_person {
            get {
                object obj = ResourceManager.GetObject("r_lbl_layout_person", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_layout_text {
            get {
                object obj = ResourceManager.GetObject("r_lbl_layout_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_lum {
            get {
                object obj = ResourceManager.GetObject("r_lbl_lum", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_music {
            get {
                object obj = ResourceManager.GetObject("r_lbl_music", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_sat {
            get {
                object obj = ResourceManager.GetObject("r_lbl_sat", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_sound {
            get {
                object obj = ResourceManager.GetObject("r_lbl_sound", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_width {
            get {
                object obj = ResourceManager.GetObject("r_lbl_width", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lbl_zoom {
            get {
                object obj = ResourceManager.GetObject("r_lbl_zoom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lblName {
            get {
                object obj = ResourceManager.GetObject("r_lblName", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lblPassWord {
            get {
                object obj = ResourceManager.GetObject("r_lblPassWord", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lblSavaAsDraft {
            get {
                object obj = ResourceManager.GetObject("r_lblSavaAsDraft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lblSaveAsAva {
            get {
                object obj = ResourceManager.GetObject("r_lblSaveAsAva", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lblSaveAsWk {
            get {
                object obj = ResourceManager.GetObject("r_lblSaveAsWk", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_lblUser {
            get {
                object obj = ResourceManager.GetObject("r_lblUser", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_adorn_text {
            get {
                object obj = ResourceManager.GetObject("r_pic_adorn_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_animaEdit_bg {
            get {
                object obj = ResourceManager.GetObject("r_pic_animaEdit_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_anime_name {
            get {
                object obj = ResourceManager.GetObject("r_pic_anime_name", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_app_download {
            get {
                object obj = ResourceManager.GetObject("r_pic_app_download", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_app_download_down {
            get {
                object obj = ResourceManager.GetObject("r_pic_app_download_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_app_download_enter {
            get {
                object obj = ResourceManager.GetObject("r_pic_app_download_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_autoLogin {
            get {
                object obj = ResourceManager.GetObject("r_pic_autoLogin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_backgroundimage {
            get {
                object obj = ResourceManager.GetObject("r_pic_backgroundimage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_beginRecordMove {
            get {
                object obj = ResourceManager.GetObject("r_pic_beginRecordMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_bg_explain {
            get {
                object obj = ResourceManager.GetObject("r_pic_bg_explain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_bgmusic_instruction {
            get {
                object obj = ResourceManager.GetObject("r_pic_bgmusic_instruction", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_border {
            get {
                object obj = ResourceManager.GetObject("r_pic_border", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_cancle_bg {
            get {
                object obj = ResourceManager.GetObject("r_pic_cancle_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_cancle_description1 {
            get {
                object obj = ResourceManager.GetObject("r_pic_cancle_description1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_cancle_description2 {
            get {
                object obj = ResourceManager.GetObject("r_pic_cancle_description2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_current_select_item {
            get {
                object obj = ResourceManager.GetObject("r_pic_current_select_item", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_deleteMove {
            get {
                object obj = ResourceManager.GetObject("r_pic_deleteMove", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_effect_explain {
            get {
                object obj = ResourceManager.GetObject("r_pic_effect_explain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_email {
            get {
                object obj = ResourceManager.GetObject("r_pic_email", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_everyone {
            get {
                object obj = ResourceManager.GetObject("r_pic_everyone", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_export_back {
            get {
                object obj = ResourceManager.GetObject("r_pic_export_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_export_mark {
            get {
                object obj = ResourceManager.GetObject("r_pic_export_mark", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_face_explain {
            get {
                object obj = ResourceManager.GetObject("r_pic_face_explain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_face_up {
            get {
                object obj = ResourceManager.GetObject("r_pic_face_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_fix_explain {
            get {
                object obj = ResourceManager.GetObject("r_pic_fix_explain", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_gif {
            get {
                object obj = ResourceManager.GetObject("r_pic_gif", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_help_bg {
            get {
                object obj = ResourceManager.GetObject("r_pic_help_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_line {
            get {
                object obj = ResourceManager.GetObject("r_pic_line", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_login_back {
            get {
                object obj = ResourceManager.GetObject("r_pic_login_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_login_text {
            get {
                object obj = ResourceManager.GetObject("r_pic_login_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_main_back {
            get {
                object obj = ResourceManager.GetObject("r_pic_main_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_main_text {
            get {
                object obj = ResourceManager.GetObject("r_pic_main_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_man {
            get {
                object obj = ResourceManager.GetObject("r_pic_man", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_motion_text {
            get {
                object obj = ResourceManager.GetObject("r_pic_motion_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_move_instructionbg {
            get {
                object obj = ResourceManager.GetObject("r_pic_move_instructionbg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_mp4 {
            get {
                object obj = ResourceManager.GetObject("r_pic_mp4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_nickname {
            get {
                object obj = ResourceManager.GetObject("r_pic_nickname", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_person_page {
            get {
                object obj = ResourceManager.GetObject("r_pic_person_page", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_personal_message_bg {
            get {
                object obj = ResourceManager.GetObject("r_pic_personal_message_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_play_bg {
            get {
                object obj = ResourceManager.GetObject("r_pic_play_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_01 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_02 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_03 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_04 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_back {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_txt01 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_txt01", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_txt02 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_txt02", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_txt03 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_txt03", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_progress_txt04 {
            get {
                object obj = ResourceManager.GetObject("r_pic_progress_txt04", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_question_a {
            get {
                object obj = ResourceManager.GetObject("r_pic_question_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_question_b {
            get {
                object obj = ResourceManager.GetObject("r_pic_question_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_question_back {
            get {
                object obj = ResourceManager.GetObject("r_pic_question_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_question_c {
            get {
                object obj = ResourceManager.GetObject("r_pic_question_c", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_question_d {
            get {
                object obj = ResourceManager.GetObject("r_pic_question_d", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_record_voice_instruction {
            get {
                object obj = ResourceManager.GetObject("r_pic_record_voice_instruction", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_recordMoving {
            get {
                object obj = ResourceManager.GetObject("r_pic_recordMoving", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_remaining_coin {
            get {
                object obj = ResourceManager.GetObject("r_pic_remaining_coin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_remaining_space {
            get {
                object obj = ResourceManager.GetObject("r_pic_remaining_space", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_rememberPassword {
            get {
                object obj = ResourceManager.GetObject("r_pic_rememberPassword", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_Secret {
            get {
                object obj = ResourceManager.GetObject("r_pic_Secret", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_setting_a {
            get {
                object obj = ResourceManager.GetObject("r_pic_setting_a", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_setting_b {
            get {
                object obj = ResourceManager.GetObject("r_pic_setting_b", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_setting_back {
            get {
                object obj = ResourceManager.GetObject("r_pic_setting_back", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_sex {
            get {
                object obj = ResourceManager.GetObject("r_pic_sex", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_sign {
            get {
                object obj = ResourceManager.GetObject("r_pic_sign", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_text_instruction {
            get {
                object obj = ResourceManager.GetObject("r_pic_text_instruction", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_action {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_action", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_actionOver {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_actionOver", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_adorn {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_adorn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_anima_edit {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_anima_edit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_anima_edit_notYet {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_anima_edit_notYet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_anima_edit_over {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_anima_edit_over", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_anima_save {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_anima_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_anima_save_notYet {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_anima_save_notYet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_bgEdit {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_bgEdit", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_bgMusic {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_bgMusic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_effect {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_effect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_elementFix {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_elementFix", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_face {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_face", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_motion_selcet {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_motion_selcet", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_move {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_move", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_record {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_record", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_save {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_save", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_title_text {
            get {
                object obj = ResourceManager.GetObject("r_pic_title_text", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_user_home {
            get {
                object obj = ResourceManager.GetObject("r_pic_user_home", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_user_home_down {
            get {
                object obj = ResourceManager.GetObject("r_pic_user_home_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_user_home_enter {
            get {
                object obj = ResourceManager.GetObject("r_pic_user_home_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_username {
            get {
                object obj = ResourceManager.GetObject("r_pic_username", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_view_bg {
            get {
                object obj = ResourceManager.GetObject("r_pic_view_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_woman {
            get {
                object obj = ResourceManager.GetObject("r_pic_woman", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pic_ralrazo_logo {
            get {
                object obj = ResourceManager.GetObject("r_pic_ralrazo_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_picDefaultPortrait {
            get {
                object obj = ResourceManager.GetObject("r_picDefaultPortrait", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pnl_layoutbg {
            get {
                object obj = ResourceManager.GetObject("r_pnl_layoutbg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_pnl_sizebg {
            get {
                object obj = ResourceManager.GetObject("r_pnl_sizebg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_rad_check {
            get {
                object obj = ResourceManager.GetObject("r_rad_check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_rad_notcheck {
            get {
                object obj = ResourceManager.GetObject("r_rad_notcheck", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voiceIsRecording {
            get {
                object obj = ResourceManager.GetObject("r_voiceIsRecording", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voiceIsRecording_enter {
            get {
                object obj = ResourceManager.GetObject("r_voiceIsRecording_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voicePreview_down {
            get {
                object obj = ResourceManager.GetObject("r_voicePreview_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voicePreview_enter {
            get {
                object obj = ResourceManager.GetObject("r_voicePreview_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voicePreview_up {
            get {
                object obj = ResourceManager.GetObject("r_voicePreview_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voicePreviewStop_down {
            get {
                object obj = ResourceManager.GetObject("r_voicePreviewStop_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voicePreviewStop_enter {
            get {
                object obj = ResourceManager.GetObject("r_voicePreviewStop_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voicePreviewStop_up {
            get {
                object obj = ResourceManager.GetObject("r_voicePreviewStop_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voiceRecord_down {
            get {
                object obj = ResourceManager.GetObject("r_voiceRecord_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voiceRecord_up {
            get {
                object obj = ResourceManager.GetObject("r_voiceRecord_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voiceRecordDelete_down {
            get {
                object obj = ResourceManager.GetObject("r_voiceRecordDelete_down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voiceRecordDelete_enter {
            get {
                object obj = ResourceManager.GetObject("r_voiceRecordDelete_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap r_voiceRecordDelete_up {
            get {
                object obj = ResourceManager.GetObject("r_voiceRecordDelete_up", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
