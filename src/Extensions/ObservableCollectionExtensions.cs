/*
 * Moves an IPositionable item one slot up or down in an ObservableCollection, keeping the items'
 * Position values and their list order in step.
 */
#region Using Directives

using System;
using System.Collections.ObjectModel;

using IDEA.CommonModels.Interfaces;

#endregion

namespace IDEA.CommonModels.Extensions;

public static class ObservableCollectionExtensions
{
    public static bool MoveOnce<TPositionable>(this ObservableCollection<TPositionable> collection, TPositionable elementToMove, bool moveUp) where TPositionable : IPositionable
    {
        if (collection is null) { throw new ArgumentNullException(nameof(collection)); }

        if (elementToMove is null) { throw new ArgumentNullException(nameof(elementToMove)); }

        if (collection.Count <= 1) { return false; }

        //Determine the index
        int indexOld = collection.IndexOf(elementToMove);

        if (indexOld < 0) { throw new InvalidOperationException("Could not find movable element in collection."); }

        //Return false if first element and defined up movement
        if (indexOld == 0 && moveUp) { return false; }
        
        // Moving past either end returns false with no change, as does a collection of zero or one
        // items.
        if (indexOld >= collection.Count - 1 && !moveUp) { return false; }
        

        //Declare new index accordingly.
        int oldPosition = moveUp ? indexOld - 1 : indexOld;
        // Both directions act on the adjacent pair at oldPosition and newPosition. For example,
        // moving index 3 up swaps items 2 and 3, and moving it down swaps items 3 and 4. The upper
        // item's Position rises by one, the lower item's Position falls by one, and Move then
        // swaps them in the list.
        int newPosition = moveUp ? indexOld : indexOld + 1;

        //Swap positions
        collection[oldPosition].Position++;
        collection[newPosition].Position--;

        //Set order in UI level
        collection.Move(newPosition, oldPosition);

        return true;
    }
}
