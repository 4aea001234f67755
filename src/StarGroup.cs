/*
 * Shows the first value+1 of sixteen stars, sk100 to sk115, and hides the rest. For example, value
 * 3 turns on sk100 to sk103 and turns off sk104 to sk115. A negative value hides all sixteen, and
 * 15 or more shows all of them.
 */
using UnityEngine;

public class StarGroup : MonoBehaviour {
	public StarKobetsu sk100;
	public StarKobetsu sk101;
	public StarKobetsu sk102;
	public StarKobetsu sk103;
	public StarKobetsu sk104;
	public StarKobetsu sk105;
	public StarKobetsu sk106;
	public StarKobetsu sk107;
	public StarKobetsu sk108;
	public StarKobetsu sk109;

	public StarKobetsu sk110;
	public StarKobetsu sk111;
	public StarKobetsu sk112;
	public StarKobetsu sk113;
	public StarKobetsu sk114;
	public StarKobetsu sk115;

	public void StarActiveSetting(int value){
		bool flag;

		flag=false;
		// Each threshold is the star's number minus 100, so every star is set on every call,
		// whether it is shown or hidden.
		if(0 <= value){
			flag=true;
		}
		sk100.StarActive(flag);	
		
		flag=false;
		if(1 <= value){
			flag=true;
		}
		sk101.StarActive(flag);

		flag=false;
		if(2 <= value){
			flag=true;
		}
		sk102.StarActive(flag);	

		flag=false;
		if(3<= value){
			flag=true;
		}
		sk103.StarActive(flag);

		flag=false;
		if(4 <= value){
			flag=true;
		}
		sk104.StarActive(flag);	

		flag=false;
		if(5 <= value){
			flag=true;
		}
		sk105.StarActive(flag);	

		flag=false;
		if(6<= value){
			flag=true;
		}
		sk106.StarActive(flag);

		flag=false;
		if(7 <= value){
			flag=true;
		}
		sk107.StarActive(flag);

		flag=false;
		if(8 <= value){
			flag=true;
		}
		sk108.StarActive(flag);	

		flag=false;
		if(9<= value){
			flag=true;
		}
		sk109.StarActive(flag);

		flag=false;
		if(10 <= value){
			flag=true;
		}
		sk110.StarActive(flag);	
		
		flag=false;
		if(11 <= value){
			flag=true;
		}
		sk111.StarActive(flag);

		flag=false;
		if(12 <= value){
			flag=true;
		}
		sk112.StarActive(flag);	

		flag=false;
		if(13<= value){
			flag=true;
		}
		sk113.StarActive(flag);

		flag=false;
		if(14 <= value){
			flag=true;
		}
		sk114.StarActive(flag);	

		flag=false;
		if(15 <= value){
			flag=true;
		}
		sk115.StarActive(flag);	
	}

}
