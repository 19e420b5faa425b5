using System.Collections.Generic;

// Holds the models by name and delivers notifications, synchronously, to the registered responders.
public class AppFacade {

	static AppFacade mInstance;
	Dictionary<string, Model> mModels = new Dictionary<string, Model>();
	List<INoticeResponder> mResponders = new List<INoticeResponder>();

	public static AppFacade Instance() {
		if (mInstance == null) {
			mInstance = new AppFacade();
		}
		return mInstance;
	}

	// A fresh start: the responders and models of an earlier start are dropped. The models register
	// themselves through Common.facade, so it must be set first.
	public void RegisterModels() {
		mResponders.Clear();
		mModels.Clear();
		mModels[InfoModel.NAME] = new InfoModel();
		mModels[ChatModel.NAME] = new ChatModel();
		mModels[FriendModel.NAME] = new FriendModel();
		mModels[StoreModel.NAME] = new StoreModel();
		mModels[TeamModel.NAME] = new TeamModel();
		mModels[EvolveModel.NAME] = new EvolveModel();
		mModels[BattleModel.NAME] = new BattleModel();
	}

	public Model RetrieveModel(string name) {
		Model m;
		mModels.TryGetValue(name, out m);
		return m;
	}

	public void RegisterResponder(INoticeResponder responder) {
		if (!mResponders.Contains(responder)) {
			mResponders.Add(responder);
		}
	}

	public void RemoveResponder(INoticeResponder responder) {
		mResponders.Remove(responder);
	}

	// Delivered over a copy, so handlers may register or remove responders; one removed meanwhile hears nothing.
	public void SendNotification(string type, object body = null) {
		Notification note = new Notification(type, body);
		foreach (INoticeResponder r in mResponders.ToArray()) {
			if (mResponders.Contains(r) && r.NotificationList().Contains(type)) {
				r.NotifyHandler(note);
			}
		}
	}
}
