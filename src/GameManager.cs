// Started by GameInit after the models (nothing else of it is used).
public class GameManager {

	static GameManager mInstance;

	public static GameManager Instance() {
		if (mInstance == null) {
			mInstance = new GameManager();
		}
		return mInstance;
	}
}
