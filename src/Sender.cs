/// <summary>
/// Defines one request message class per operation. Each class exposes a fixed message id and an
/// object array that holds its fields in slot order. getFieldList creates the array on first use by
/// calling InitializeStruct, which fills every slot with a type-name string such as "int", "long"
/// or "string". Every property setter goes through getFieldList and replaces that name with the
/// real value, while getters read the array directly, so a value must be set, or getFieldList read,
/// before a getter runs. The parameter constructors assign properties in slot order, and no class
/// has a list-valued field, so CreateListValueST returns null everywhere.
/// </summary>
public class C2GSApplyTeamAsk : IRemoteSender, IRemoteStruct
{
	/// <summary>
	/// Per-instance slot array. It stays null until getFieldList or a setter first touches it, and
	/// after that each slot holds either its type name or a stored value.
	/// </summary>
	private object[] fieldList;
	/// <summary>
	/// Fixed id for this message kind, exposed read-only through msgId. Nothing in the class
	/// changes it after construction.
	/// </summary>
	private int _msgId = 17;

	/// <summary>
	/// Goes through the teamId setter, which builds the one-slot array before storing, so after
	/// this constructor fieldList is [teamId boxed as long].
	/// </summary>
	public C2GSApplyTeamAsk(long teamId) {
		this.teamId = teamId;
	}
	/// <summary>
	/// Leaves fieldList null. A getter read at this point dereferences null, so set teamId or read
	/// getFieldList first.
	/// </summary>
	public C2GSApplyTeamAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	/// <summary>
	/// Replaces any existing array with a fresh one whose slot 0 holds the text "long", the type
	/// name of teamId. Calling it again after a set discards the stored value.
	/// </summary>
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		fieldList[0] = "long";
	}
	/// <summary>
	/// Builds the array on first use and then returns that same instance, so writes into the
	/// returned array change this message's fields.
	/// </summary>
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	/// <summary>
	/// Returns null for any propIdx because the only field is a scalar long, not a list of nested
	/// structs.
	/// </summary>
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public long teamId {
		// Unboxes slot 0 as long. While the slot still holds the "long" placeholder, this cast
		// throws InvalidCastException.
		get { return (long)fieldList[0]; }
		// Going through getFieldList guarantees the array exists before the boxed long overwrites
		// the "long" placeholder in slot 0.
		set {getFieldList[0] = value;}
	}
}

public class C2GSArrowFlagAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	/// <summary>
	/// Same shape as the team request above, but the single slot holds an int.
	/// </summary>
	private int _msgId = 1009;

	/// <summary>
	/// After this constructor the array is [arrowFlag boxed as int]; the placeholder "int" never
	/// survives construction.
	/// </summary>
	public C2GSArrowFlagAsk(int arrowFlag) {
		this.arrowFlag = arrowFlag;
	}
	public C2GSArrowFlagAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int arrowFlag {
		// Reads slot 0 without the lazy check, so on a parameterless instance it needs a prior
		// set.
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBattleInfoAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 6;

	public C2GSBattleInfoAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Zero-length array: this message carries only its id, so it has no properties and
		// getFieldList returns an empty array.
		fieldList = new object[0];
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				// With no fields at all no slot can be a list, so the result is null.
				return null;
	}
}

public class C2GSBeginPlayAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 7;

	/// <summary>
	/// Sets roomType, which creates the one-slot array through the setter and stores the int in
	/// slot 0.
	/// </summary>
	public C2GSBeginPlayAsk(int roomType) {
		this.roomType = roomType;
	}
	public C2GSBeginPlayAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int roomType {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBindRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 4;

	/// <summary>
	/// Assigns in slot order 0 to 3. The first setter creates the four-slot array and each later
	/// setter fills only its own slot.
	/// </summary>
	public C2GSBindRoleAsk(string oldAccountId, string accountId, string password, string code) {
		this.oldAccountId = oldAccountId;
		this.accountId = accountId;
		this.password = password;
		this.code = code;
	}
	public C2GSBindRoleAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Four string slots. The property indices below must match this layout: oldAccountId 0,
		// accountId 1, password 2, code 3.
		fieldList = new object[4];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string oldAccountId {
		// This slot's placeholder is itself a string, so once the array exists a read before any
		// set returns the text "string" instead of throwing.
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
	public string accountId {
		get { return (string)fieldList[1]; }
		set {getFieldList[1] = value;}
	}
	public string password {
		get { return (string)fieldList[2]; }
		set {getFieldList[2] = value;}
	}
	public string code {
		// Slot 3 is the last one; a four-slot array is required, which InitializeStruct provides.
		get { return (string)fieldList[3]; }
		set {getFieldList[3] = value;}
	}
}

public class C2GSBindValidationAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1404;

	/// <summary>
	/// Stores username in slot 0 through the setter, which builds the array first.
	/// </summary>
	public C2GSBindValidationAsk(string username) {
		this.username = username;
	}
	public C2GSBindValidationAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// The only slot is a string, so an unset but initialized username reads back as the text
		// "string".
		fieldList[0] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string username {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyCoinAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1301;

	/// <summary>
	/// The single int argument lands in slot 0 as a boxed int.
	/// </summary>
	public C2GSBuyCoinAsk(int id) {
		this.id = id;
	}
	public C2GSBuyCoinAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot; the id property below reads and writes index 0.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int id {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyEquipAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 300;

	/// <summary>
	/// After construction the array is [equipId]; msgId stays at its field initializer value.
	/// </summary>
	public C2GSBuyEquipAsk(int equipId) {
		this.equipId = equipId;
	}
	public C2GSBuyEquipAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for equipId; no other fields are sent with this message.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int equipId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyFlowerAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1806;

	/// <summary>
	/// Stores count in slot 0. The code applies no range check, so zero or negative counts are kept
	/// as given.
	/// </summary>
	public C2GSBuyFlowerAsk(int count) {
		this.count = count;
	}
	public C2GSBuyFlowerAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int count {
		// Unboxes slot 0 as int, which throws while the slot still holds the "int" placeholder.
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyItemShopAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2302;

	/// <summary>
	/// Example: new C2GSBuyItemShopAsk(5, 2) makes the id setter create ["int","int"], set slot 0
	/// to 5, then num sets slot 1 to 2, giving [5, 2].
	/// </summary>
	public C2GSBuyItemShopAsk(int id, int num) {
		this.id = id;
		this.num = num;
	}
	public C2GSBuyItemShopAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Two int slots, id at 0 and num at 1; swapping these indices would swap the values sent.
		fieldList = new object[2];
		fieldList[0] = "int";
		fieldList[1] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int id {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
	public int num {
		// If only id was set, slot 1 still holds "int" and this cast throws InvalidCastException.
		get { return (int)fieldList[1]; }
		set {getFieldList[1] = value;}
	}
}

public class C2GSBuyMagicBoxAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1303;

	/// <summary>
	/// Stores state as an int in slot 0; the value is passed through as given.
	/// </summary>
	public C2GSBuyMagicBoxAsk(int state) {
		this.state = state;
	}
	public C2GSBuyMagicBoxAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// A single int slot for state.
		fieldList = new object[1];
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int state {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyPicAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 301;

	/// <summary>
	/// Stores picId in slot 0 via the setter.
	/// </summary>
	public C2GSBuyPicAsk(int picId) {
		this.picId = picId;
	}
	public C2GSBuyPicAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// One int slot; the picId property below uses index 0.
		fieldList = new object[1];
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int picId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyPowerAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1202;

	public C2GSBuyPowerAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Empty array: the request has no payload beyond its id.
		fieldList = new object[0];
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				// Nothing can be a list here, so the result is null.
				return null;
	}
}

public class C2GSBuyRadioAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1602;

	/// <summary>
	/// Stores the content string in slot 0. A null argument is stored as null and replaces the
	/// placeholder.
	/// </summary>
	public C2GSBuyRadioAsk(string content) {
		this.content = content;
	}
	public C2GSBuyRadioAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One string slot; reading content after initialization but before a set yields the text
		// "string".
		fieldList[0] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string content {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuySporeAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2103;

	/// <summary>
	/// Stores sporeId in slot 0 through the setter.
	/// </summary>
	public C2GSBuySporeAsk(int sporeId) {
		this.sporeId = sporeId;
	}
	public C2GSBuySporeAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for sporeId.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int sporeId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyTailAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 825;

	/// <summary>
	/// Stores tailId in slot 0 through the setter.
	/// </summary>
	public C2GSBuyTailAsk(int tailId) {
		this.tailId = tailId;
	}
	public C2GSBuyTailAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for tailId.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int tailId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSBuyTeamShopAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 803;

	/// <summary>
	/// Stores id in slot 0; the slot layout matches the other single-int messages.
	/// </summary>
	public C2GSBuyTeamShopAsk(int id) {
		this.id = id;
	}
	public C2GSBuyTeamShopAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot read and written by the id property below.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int id {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSCancelApplyTeamAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 22;

	/// <summary>
	/// Same one-long layout as C2GSApplyTeamAsk, carrying teamId in slot 0 under a different msgId.
	/// </summary>
	public C2GSCancelApplyTeamAsk(long teamId) {
		this.teamId = teamId;
	}
	public C2GSCancelApplyTeamAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// The placeholder is "long", so the getter unboxes as long and an int stored in this slot
		// would fail that cast; the long-typed setter prevents that.
		fieldList[0] = "long";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public long teamId {
		get { return (long)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSCastSkillAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 106;

	public C2GSCastSkillAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// No fields, so getFieldList returns an empty array and the message is just its id.
		fieldList = new object[0];
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
}

public class C2GSChangeCosDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 38;

	/// <summary>
	/// Stores diyPicId as a string, unlike C2GSChangeDiyPicIdAsk, which stores the same-named field
	/// as an int.
	/// </summary>
	public C2GSChangeCosDiyPicIdAsk(string diyPicId) {
		this.diyPicId = diyPicId;
	}
	public C2GSChangeCosDiyPicIdAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One string slot, so an unset but initialized read returns the text "string".
		fieldList[0] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string diyPicId {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeDiyBallAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2205;

	public C2GSChangeDiyBallAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Zero-length array; no properties exist to set.
		fieldList = new object[0];
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
}

public class C2GSChangeDiyPicIdAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 36;

	/// <summary>
	/// Stores diyPicId as an int in slot 0.
	/// </summary>
	public C2GSChangeDiyPicIdAsk(int diyPicId) {
		this.diyPicId = diyPicId;
	}
	public C2GSChangeDiyPicIdAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot; compare the string slot in C2GSChangeCosDiyPicIdAsk.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int diyPicId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeEquipAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 211;

	/// <summary>
	/// Stores equipId in slot 0; this request has the same layout as C2GSBuyEquipAsk with a
	/// different msgId.
	/// </summary>
	public C2GSChangeEquipAsk(int equipId) {
		this.equipId = equipId;
	}
	public C2GSChangeEquipAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for equipId.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int equipId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeIpStateAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 400;

	/// <summary>
	/// Stores ipState as an int in slot 0.
	/// </summary>
	public C2GSChangeIpStateAsk(int ipState) {
		this.ipState = ipState;
	}
	public C2GSChangeIpStateAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot; the value range is not checked here.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int ipState {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeNickNameAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 37;

	/// <summary>
	/// Stores nickname in slot 0 through the setter.
	/// </summary>
	public C2GSChangeNickNameAsk(string nickname) {
		this.nickname = nickname;
	}
	public C2GSChangeNickNameAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One string slot for nickname.
		fieldList[0] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string nickname {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeNoticeAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 805;

	/// <summary>
	/// Stores notice in slot 0 through the setter.
	/// </summary>
	public C2GSChangeNoticeAsk(string notice) {
		this.notice = notice;
	}
	public C2GSChangeNoticeAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One string slot for notice.
		fieldList[0] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string notice {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangePassword : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 16;

	/// <summary>
	/// Assigns oldPassword to slot 0 and then newPassword to slot 1; the first setter creates the
	/// array.
	/// </summary>
	public C2GSChangePassword(string oldPassword, string newPassword) {
		this.oldPassword = oldPassword;
		this.newPassword = newPassword;
	}
	public C2GSChangePassword() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Two string slots, old value at 0 and new value at 1; both properties below index into
		// this layout.
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string oldPassword {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
	public string newPassword {
		get { return (string)fieldList[1]; }
		// If only oldPassword was set, slot 1 still reads back as the text "string".
		set {getFieldList[1] = value;}
	}
}

public class C2GSChangePicAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 8;

	/// <summary>
	/// Stores picId in slot 0 via the setter.
	/// </summary>
	public C2GSChangePicAsk(int picId) {
		this.picId = picId;
	}
	public C2GSChangePicAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for picId.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int picId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeSexAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 35;

	/// <summary>
	/// Stores sex as an int in slot 0.
	/// </summary>
	public C2GSChangeSexAsk(int sex) {
		this.sex = sex;
	}
	public C2GSChangeSexAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot; no value mapping is applied here.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int sex {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeSporeAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2102;

	/// <summary>
	/// Stores sporeId in slot 0; the layout matches C2GSBuySporeAsk under its own msgId.
	/// </summary>
	public C2GSChangeSporeAsk(int sporeId) {
		this.sporeId = sporeId;
	}
	public C2GSChangeSporeAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for sporeId.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int sporeId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeTailAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 826;

	/// <summary>
	/// Stores tailId in slot 0; the layout matches C2GSBuyTailAsk.
	/// </summary>
	public C2GSChangeTailAsk(int tailId) {
		this.tailId = tailId;
	}
	public C2GSChangeTailAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for tailId.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int tailId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeTeamNameAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 819;

	/// <summary>
	/// Stores teamName in slot 0 through the setter.
	/// </summary>
	public C2GSChangeTeamNameAsk(string teamName) {
		this.teamName = teamName;
	}
	public C2GSChangeTeamNameAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One string slot for teamName.
		fieldList[0] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string teamName {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChangeTouhuanAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 6002;

	/// <summary>
	/// Stores touhuanId in slot 0 via the setter.
	/// </summary>
	public C2GSChangeTouhuanAsk(int touhuanId) {
		this.touhuanId = touhuanId;
	}
	public C2GSChangeTouhuanAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for touhuanId.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int touhuanId {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSChatAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 600;

	/// <summary>
	/// Example: new C2GSChatAsk("hi", 3) creates ["string","int"], then sets slot 0 to "hi" and
	/// slot 1 to 3, giving ["hi", 3].
	/// </summary>
	public C2GSChatAsk(string content, int tunnel) {
		this.content = content;
		this.tunnel = tunnel;
	}
	public C2GSChatAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Mixed layout: each placeholder names the type its property casts to, string at 0 and int
		// at 1.
		fieldList = new object[2];
		fieldList[0] = "string";
		fieldList[1] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string content {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
	public int tunnel {
		// If only content was set, slot 1 still holds "int" and this unboxing cast throws.
		get { return (int)fieldList[1]; }
		set {getFieldList[1] = value;}
	}
}

public class C2GSChatListAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 601;

	/// <summary>
	/// Stores type as an int in slot 0.
	/// </summary>
	public C2GSChatListAsk(int type) {
		this.type = type;
	}
	public C2GSChatListAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for type.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int type {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSComposeSkin : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 1104;

	/// <summary>
	/// Stores id in slot 0 through the setter.
	/// </summary>
	public C2GSComposeSkin(int id) {
		this.id = id;
	}
	public C2GSComposeSkin() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		fieldList = new object[1];
		// One int slot for id.
		fieldList[0] = "int";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public int id {
		get { return (int)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
}

public class C2GSCreateRoleAsk : IRemoteSender, IRemoteStruct
{
	private object[] fieldList;
	private int _msgId = 2;

	/// <summary>
	/// Assigns all seven properties in slot order 0 to 6. The accountId setter builds the array and
	/// each later setter overwrites one placeholder.
	/// </summary>
	public C2GSCreateRoleAsk(string accountId, string password, string nickname, int type, string devId, string platform, string code) {
		this.accountId = accountId;
		this.password = password;
		this.nickname = nickname;
		this.type = type;
		this.devId = devId;
		this.platform = platform;
		this.code = code;
	}
	public C2GSCreateRoleAsk() {
	}
	public int msgId {
		get {
			return _msgId;
		}
	}
	public void InitializeStruct ()
	{
		// Seven slots, all strings except slot 3, an int. Each property's index below must match
		// this order.
		fieldList = new object[7];
		fieldList[0] = "string";
		fieldList[1] = "string";
		fieldList[2] = "string";
		fieldList[3] = "int";
		fieldList[4] = "string";
		fieldList[5] = "string";
		fieldList[6] = "string";
	}
	public object[] getFieldList {
		get {
			if (fieldList == null) {
				InitializeStruct();
			}
			return fieldList;
		}
	}
	public IRemoteStruct CreateListValueST(int propIdx)
	{
		
				return null;
	}
	public string accountId {
		get { return (string)fieldList[0]; }
		set {getFieldList[0] = value;}
	}
	public string password {
		get { return (string)fieldList[1]; }
		set {getFieldList[1] = value;}
	}
	public string nickname {
		get { return (string)fieldList[2]; }
		set {getFieldList[2] = value;}
	}
	public int type {
		// The only int field, in slot 3. Unless it is set, the slot keeps the "int" placeholder
		// and this cast throws.
		get { return (int)fieldList[3]; }
		set {getFieldList[3] = value;}
	}
	public string devId {
		get { return (string)fieldList[4]; }
		set {getFieldList[4] = value;}
	}
	public string platform {
		get { return (string)fieldList[5]; }
		set {getFieldList[5] = value;}
	}
	public string code {
		get { return (string)fieldList[6]; }
		// Slot 6 is the last index, so the array must have seven slots, which InitializeStruct
		// provides.
		set {getFieldList[6] = value;}
	}
}
