namespace stomp
{
    /// <summary>
    /// The program's art, one Bitmap per name from images.resx. Each read returns a new Bitmap, so
    /// a caller may draw on what it gets.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class images
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal images()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("stomp.images", typeof(images).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap bottom_icons_left
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bottom_icons_left", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap bottom_icons_left_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bottom_icons_left_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap bottom_icons_middle
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bottom_icons_middle", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap bottom_icons_middle_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bottom_icons_middle_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap bottom_icons_right
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bottom_icons_right", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap bottom_icons_right_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("bottom_icons_right_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap button_back
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_back", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap button_back_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_back_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap button_refresh
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_refresh", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap button_refresh_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_refresh_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap button_save
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_save", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap button_save_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("button_save_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_1
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_1", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_1_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_1_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_2
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_2", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_2_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_2_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_3
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_3", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_3_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_3_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_4
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_4", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_4_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_4_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_5
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_5", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap dock_icons_5_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("dock_icons_5_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap header_big
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("header_big", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap header_big_settings
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("header_big_settings", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap icon_page_next
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_page_next", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap icon_page_next_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_page_next_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap icon_page_number
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_page_number", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap icon_page_previous
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_page_previous", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap icon_page_previous_on
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("icon_page_previous_on", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_category
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_category", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_category_spacer_white
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_category_spacer_white", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_full_picture_background
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_full_picture_background", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_load_more_comments
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_load_more_comments", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_load_more_pictures
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_load_more_pictures", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_panel
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_panel", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_panel_spacer_color
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_panel_spacer_color", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_panel_spacer_underline
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_panel_spacer_underline", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_panel_spacer_white
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_panel_spacer_white", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_picture_background
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_picture_background", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap qvga_small
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("qvga_small", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap title_border
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("title_border", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_category
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_category", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_category_spacer_white
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_category_spacer_white", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_full_picture_background
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_full_picture_background", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_load_more_comments
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_load_more_comments", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_load_more_pictures
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_load_more_pictures", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_panel
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_panel", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_panel_spacer_color
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_panel_spacer_color", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_panel_spacer_underline
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_panel_spacer_underline", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_panel_spacer_white
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_panel_spacer_white", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_picture_background
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_picture_background", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap vga_small
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("vga_small", resourceCulture)));
            }
        }
    }
}
