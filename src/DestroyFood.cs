/*
 * Removes objects that enter this object's trigger based only on their tag. Food kinds, coin
 * kinds, the numbered dead-fish tags, gold bars and diamonds are destroyed; any other tag passes
 * through untouched.
 */
using UnityEngine;

public class DestroyFood : MonoBehaviour {

public DestroyFood () {
}

    /// <summary>
    /// Unity calls this once for each 3D collider entering the trigger. An object has one tag, so
    /// at most one of these checks matches per call.
    /// </summary>
    public virtual void OnTriggerEnter ( Collider myTrigger  ) {

		// Destroying food, coins, fish, etc when reaching edge of screen.
		if(myTrigger.gameObject.tag == "food"){

			Destroy(myTrigger.gameObject);
		}

		if(myTrigger.gameObject.tag == "Platinacoin"){
			Destroy(myTrigger.gameObject);
		}

		if(myTrigger.gameObject.tag == "GoldCoin"){
			Destroy(myTrigger.gameObject);
		}

		if(myTrigger.gameObject.tag == "SilverCoin"){
			Destroy(myTrigger.gameObject);
		}
		if(myTrigger.gameObject.tag == "Coin"){
			Destroy(myTrigger.gameObject);
		}

		if(myTrigger.gameObject.tag == "deadfish1"){
    		Destroy(myTrigger.gameObject);
    	}

		if(myTrigger.gameObject.tag == "deadfish2"){
    		Destroy(myTrigger.gameObject);
    	}

    	if(myTrigger.gameObject.tag == "deadfish3"){
    		Destroy(myTrigger.gameObject);
    	}

    	if(myTrigger.gameObject.tag == "deadfish4"){
    		Destroy(myTrigger.gameObject);
    	}

    	if(myTrigger.gameObject.tag == "deadfish5"){
    		Destroy(myTrigger.gameObject);
    	}

    	if(myTrigger.gameObject.tag == "food2"){
    		Destroy(myTrigger.gameObject);
    	}

    		if(myTrigger.gameObject.tag == "food3"){
    		Destroy(myTrigger.gameObject);
    	}

    	if(myTrigger.gameObject.tag == "Goldbar"){
    		Destroy(myTrigger.gameObject);
    	}
		// Tag comparison is exact and case-sensitive, so this lowercase tag must match letter for
		// letter.
		if(myTrigger.gameObject.tag == "diamond"){
    		Destroy(myTrigger.gameObject);
    	}

    }

}
