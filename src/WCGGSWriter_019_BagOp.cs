/*
 * Builds bag-item requests; each method returns a new, unsent request filled from its arguments.
 * The System.Collections.Generic import is needed for the selected-index list taken by the
 * use-item request.
 */
using System.Collections.Generic;

public static class WCGGSWriter_019_BagOp
{
    public static OBLANOR.p019_BagItemOp.OBLANOR_019_001_ReqBagItemList make_019_001_ReqBagItemList()
    {
        OBLANOR.p019_BagItemOp.OBLANOR_019_001_ReqBagItemList a_retReq = new OBLANOR.p019_BagItemOp.OBLANOR_019_001_ReqBagItemList();
		return a_retReq;
    }
	
	public static OBLANOR.p019_BagItemOp.OBLANOR_019_002_ReqBagSellItem make_019_002_ReqBagSellItem(long _itemId,long _sellCount) {
		OBLANOR.p019_BagItemOp.OBLANOR_019_002_ReqBagSellItem a_retReq = new OBLANOR.p019_BagItemOp.OBLANOR_019_002_ReqBagSellItem();
		a_retReq.setItemId(_itemId);
		a_retReq.setItemCount(_sellCount);
		return a_retReq;
	}
	
	public static OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem make_019_003_ReqBagUseItem(long _itemId,long _count,List<int> _selectedIdxList) {
		OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem a_retReq = new OBLANOR.p019_BagItemOp.OBLANOR_019_003_ReqBagUseItem();
		a_retReq.setItemId(_itemId);
		a_retReq.setItemCount(_count);
		// A null _selectedIdxList is skipped, as is an empty one, so the request then carries no
		// selected indices.
		if (_selectedIdxList != null) {
			// Indices are added one by one in list order, so the request holds them as the caller
			// ordered them; duplicates are not filtered.
			for (int i = 0; i < _selectedIdxList.Count; ++i) {
				a_retReq.addSelectedIdx(_selectedIdxList[i]);
			}
		}
		return a_retReq;
	}
	
	public static OBLANOR.p019_BagItemOp.OBLANOR_019_006_ReqLastLeftBagTime make_019_006_ReqLastLeftBagTime() {
		OBLANOR.p019_BagItemOp.OBLANOR_019_006_ReqLastLeftBagTime a_retReq = new OBLANOR.p019_BagItemOp.OBLANOR_019_006_ReqLastLeftBagTime();
		return a_retReq;
	}
}
