// Stand-in for the store the game's framework wraps (DD.DDIap, in-app purchases). It answers
// unpaid: nothing is ever reported bought.
using System;
using System.Collections.Generic;

namespace DD
{
    /// <summary>
    /// The store.
    /// </summary>
    public class DDIap
    {
        /// <summary>
        /// The one store.
        /// </summary>
        public static readonly DDIap sInstance = new DDIap();

        /// <summary>
        /// The app's number with the publisher.
        /// </summary>
        public int pGlobalAppNum;

        /// <summary>
        /// The switch only a test's own call sets: while true, Init reports every registered item
        /// bought.
        /// </summary>
        public bool pIsPaidForTest;

        private HashSet<string> mItems = new HashSet<string>();
        private Action<HashSet<string>> mOnFindBought;

        /// <summary>
        /// Registers an item that can be bought again and again.
        /// </summary>
        public void RegComsumable可消耗(string aItemId)
        {
            mItems.Add(aItemId);
        }

        /// <summary>
        /// Sets what gets the items found bought, once Init has asked the store.
        /// </summary>
        public void RegFindBoughtDelay(Action<HashSet<string>> aOnFindBought)
        {
            mOnFindBought = aOnFindBought;
        }

        /// <summary>
        /// Opens the store and reports the items bought: none.
        /// </summary>
        public void Init()
        {
            if (mOnFindBought != null)
            {
                mOnFindBought(pIsPaidForTest ? new HashSet<string>(mItems) : new HashSet<string>());
            }
        }
    }
}
