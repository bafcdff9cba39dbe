/// <summary>
/// Lists AI behaviour states and navigation modes, namely third-person, cockpit and none.
/// </summary>
public enum AIState {Idle, Patrol, Attacking, TurnPosition}
public enum NavMode {Third, Cockpit, None}
