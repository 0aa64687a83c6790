/*
 * Wraps a purchase result code and one string, which is stored as the receipt on success and as
 * the error otherwise.
 */
using UnityEngine;
using UnionAssets.FLE;
using WP8PopUps;

public class WP8PurchseResponce {
    
	private WP8PurchaseCodes _code;
	private string _error;
	private string _receipt;

	public string productId;

	public WP8PurchseResponce (WP8PurchaseCodes c, string val) {
		_code = c;

		// IsSuccses reads _code, so _code has to be assigned before this check. The field that is
		// not chosen stays null.
		if(IsSuccses) {
			_receipt = val;
		} else {
			_error = val;
		}
		
	}


	public bool IsSuccses {
		get {
			if(_code == WP8PurchaseCodes.SUCCESS) {
				return true;
			} else {
				return false;
			}
		}
	}

	public string receipt {
		get {
			return _receipt;
		}


	}

	public string error {

		get {
			return _error;
		}
		 
	}




}
