/*
 * Bundles the inputs of a selection grid into one struct; being a value type, copies get their own
 * selectedIndex but share the collection and selectedIndices list by reference.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Meltaza.Griffin
{
    public struct GSelectionGridArgs
    {
        public delegate void DrawHandler(Rect r, object o);
        public delegate void ItemHandler(Rect r, int index, ICollection collection);

        public ICollection collection;
        public int selectedIndex;
        public List<int> selectedIndices;
        public int itemPerRow;
        public Vector2 itemSize;
        public bool simpleMode;
        public DrawHandler drawPreviewFunction;
        public ItemHandler contextClickFunction;
    } // end of struct GSelectionGridArgs
} // end of namespace Meltaza.Griffin
