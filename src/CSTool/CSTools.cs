/*
 * Static helpers marked with CSFunction attributes that work on a Unity Transform hierarchy. They
 * can find a descendant by name, join two object names, log a Fibonacci sequence, or set the
 * sprite name on the first UISprite found. SetSprite relies on GetOneWidget, which does the same
 * kind of depth-first search as GetTrans2.
 */
using UnityEngine;
using LuaRegister;
namespace CSTool{
    public class  CSTools   {
        public CSTools() {
        }
        [CSFunction("GetTrans2")]
        public static Transform GetTrans2 (Transform root, string childname)
        {
            
            Debug.Log("Get Trans2:" + childname + " Parent:" + root.name);
            Transform trans = null;
            // Depth-first pre-order: each child's name is compared before its own subtree is
            // searched, so the first match in that order wins. Root itself is never compared.
            for (int i = 0, imax = root.GetChildCount(); i < imax; ++i)
            {
                trans = root.GetChild(i);
                if (childname == trans.name)
                {
                     Debug.LogWarning("get child suc.: "  + trans.name);
                    return trans;
                }

                trans = GetTrans2(trans, childname);
                if (null != trans)
                {
                    return trans;
                  
                }
                    
            }

            return null;
        }

        [CSFunction("TestAddName")]
        public static string TestAddName (Transform a, Transform b)
        {
            if (a != null && b != null)
            {
                // Adding a char to a string yields a string, so names "A" and "B" give "A_B".
                return a.name + '_' + b.name;
            }

            return string.Empty;
        }

        [CSFunction("Fib")]
        public static void Fib  ( int len) {
            int   i;
            int   f;
            int   a = 0;
            int   b = 1;
             
                               
        
            Debug.Log (a +" , " +  b);
            // The first two terms are logged together, then terms 3 to len. With len 5 this logs
            // "0 , 1", then 1, 2, 3. With len below 3, only the pair is logged.
            for (i = 3; i <= len ; i ++) {
                f = a + b;
                Debug.Log( f );
                // The term count includes the two initial terms, so a blank line follows terms 5,
                // 10 and so on.
                if (i % 5 == 0) {
					Debug.Log( "\n" );
				}
                a = b;
                b = f;
            }
        
			Debug.Log( "\n" );
                        
            
        }

        [CSFunction("SetSprite")]
        public static void SetSprite (Transform page, string spritename, float mysize = 0 )
        {
            UISprite tempSpr = GetOneWidget<UISprite> (page);
            // If no UISprite is found, only the name is logged and nothing is changed.
            if (tempSpr == null) {
                Debug.Log (spritename);
                return;
            }
            tempSpr.spriteName = spritename;
        }

        public static T GetOneWidget<T>(Transform page)where T: Component
        {
            // Unlike GetTrans2, the starting node itself is checked first. Children are then
            // searched depth-first, and null is returned if none match.
            T widget = page.GetComponent<T>();
            if (widget != null)
            {
                return widget;
            }

            for (int i = 0, imax = page.GetChildCount(); i < imax; ++i)
            {
                widget = GetOneWidget<T>(page.GetChild(i));
                if (widget != null)
                {
                    return widget;
                }
                    
            }

            return null;
        }
    }
}
