// JSONObject 函式庫的替身：只存布林值。
public class JSONObject
{
	bool b;

	public JSONObject(bool value)
	{
		b = value;
	}

	public override string ToString()
	{
		return b ? "true" : "false";
	}
}
