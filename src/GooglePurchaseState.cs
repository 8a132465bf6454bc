/// <summary>
/// Names the three states a Google Play purchase can be reported in.
/// </summary>
public enum GooglePurchaseState {
	PURCHASED,
	CANCELED,
	REFUNDED
}
