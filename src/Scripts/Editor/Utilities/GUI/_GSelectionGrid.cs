/*
 * Carries the settings for a tiled selection grid: tile size, window width, and optional delegates
 * for drawing previews, labels or custom content, categorizing items and giving tooltips. As a
 * struct it is copied on assignment, while collection and selectedIndices stay shared references.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Meltaza.Griffin
{
    public struct _GSelectionGridArgs
    {
        public delegate object CategorizeHandler(object o);
        public delegate void DrawHandler(Rect r, object o);
        public delegate string TooltipHandler(object o);

        public ICollection collection;
        public int selectedIndex;
        public List<int> selectedIndices;
        public Vector2 tileSize;
        public float windowWidth;
        public DrawHandler drawPreviewFunction;
        public DrawHandler drawLabelFunction;
        public DrawHandler customDrawFunction;
        public CategorizeHandler categorizeFunction;
        public TooltipHandler tooltipFunction;
    } // end of struct _GSelectionGridArgs
} // end of namespace Meltaza.Griffin
