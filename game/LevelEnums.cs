/// <summary>
/// The camera views, play states and dialogs of the three level controllers: dumperscript uses the
/// plain names, Truck the "truck" ones and firetruck the "new" ones.
/// </summary>
public enum CameraAngles { Normal, BackView, topview, steeringview }
public enum gamestate { play, nonplay }
public enum Dialogs { Success, Crashed, TimeOver, Paused }

public enum CameraAnglestruck { Normal, BackView, topview, steeringview }
public enum gamestatetruck { play, nonplay }
public enum Dialogstruck { Success, Crashed, TimeOver, Paused }

public enum CameraAnglesnew { Normal, BackView, topview, steeringview }
public enum gamestatenew { play, nonplay }
public enum Dialogsnew { Success, Crashed, TimeOver, Paused }
