/*
 * Draws a floating Grasshopper parameter with a fill colour chosen by the caller. It does this by
 * swapping the global GH_Skin palettes around the base render. Render saves all twelve palette
 * styles and replaces the hidden, normal and trans standard styles with ones built from the stored
 * background, the current normal edge colour and WhiteSmoke text. It then calls the base renderer
 * and puts every saved style back. GH_Skin is shared by every object on the canvas, so the restore
 * has to follow each base call on the Objects channel.
 */
using System.Drawing;
using Grasshopper.GUI.Canvas;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Attributes;

namespace Quariro.Net.GH.Quariro
{
    public class CaltalorParamAttributes: GH_FloatingParamAttributes
    {
        /// <summary>
        /// Fill colour set once at construction and reused for each of the three swapped palette
        /// styles on every render.
        /// </summary>
        private Color m_background;

        public CaltalorParamAttributes(IGH_Param param, Color background) : base(param)
        {
            m_background = background;
        }

        public static CaltalorParamAttributes Create(IGH_Param param, Color background)
        {
            return new CaltalorParamAttributes(param, background);
        }
        
        /// <summary>
        /// The palette locals stay null on channels other than Objects, and they are only assigned
        /// and read inside the two Objects blocks.
        /// </summary>
        protected override void Render(GH_Canvas canvas, Graphics graphics, GH_CanvasChannel channel)
        {
            // Save original skin colors, to avoid weird drawing issues 
            GH_PaletteStyle error_selected = null;
            GH_PaletteStyle error_standard = null;
            GH_PaletteStyle hidden_selected = null;
            GH_PaletteStyle hidden_standard = null;
            GH_PaletteStyle locked_selected = null;
            GH_PaletteStyle locked_standard = null;
            GH_PaletteStyle normal_selected = null;
            GH_PaletteStyle normal_standard = null;
            GH_PaletteStyle trans_selected = null;
            GH_PaletteStyle trans_standard = null;
            GH_PaletteStyle warning_selected = null;
            GH_PaletteStyle warning_standard = null;
            
            // Swapping and restoring happen only on the Objects channel, where the capsule is
            // drawn, so both blocks must test the same channel or the palettes would be left changed.
            if (channel == GH_CanvasChannel.Objects)
            {
                error_selected = GH_Skin.palette_error_selected;
                error_standard = GH_Skin.palette_error_standard;
                hidden_selected = GH_Skin.palette_hidden_selected;
                hidden_standard = GH_Skin.palette_hidden_standard;
                locked_selected = GH_Skin.palette_locked_selected;
                locked_standard = GH_Skin.palette_locked_standard;
                normal_selected = GH_Skin.palette_normal_selected;
                normal_standard = GH_Skin.palette_normal_standard;
                trans_selected = GH_Skin.palette_trans_selected;
                trans_standard = GH_Skin.palette_trans_standard;
                warning_selected = GH_Skin.palette_warning_selected;
                warning_standard = GH_Skin.palette_warning_standard;
                // Setup new skin colors
                var edgeColor = normal_standard.Edge;
                // Only the three standard styles are replaced, so error, warning, locked and any
                // selected state keep the usual skin look rather than the custom fill.
                var textColor = Color.WhiteSmoke;
                GH_Skin.palette_hidden_standard = new GH_PaletteStyle(m_background, edgeColor, textColor);
                GH_Skin.palette_normal_standard = new GH_PaletteStyle(m_background, edgeColor, textColor);
                GH_Skin.palette_trans_standard = new GH_PaletteStyle(m_background, edgeColor, textColor);
            }

            // The base renderer reads whatever GH_Skin holds at this moment, so the swap must come
            // before this call and the restore after it.
            base.Render(canvas, graphics, channel);
            // Set skin colors back, to avoid weird drawing issues on other components
            if (channel == GH_CanvasChannel.Objects)
            {
                GH_Skin.palette_error_selected = error_selected;
                GH_Skin.palette_error_standard = error_standard;
                GH_Skin.palette_hidden_selected = hidden_selected;
                GH_Skin.palette_hidden_standard = hidden_standard;
                GH_Skin.palette_locked_selected = locked_selected;
                GH_Skin.palette_locked_standard = locked_standard;
                GH_Skin.palette_normal_selected = normal_selected;
                GH_Skin.palette_normal_standard = normal_standard;
                GH_Skin.palette_trans_selected = trans_selected;
                GH_Skin.palette_trans_standard = trans_standard;
                GH_Skin.palette_warning_selected = warning_selected;
                GH_Skin.palette_warning_standard = warning_standard;
            }
        }
    }
}
