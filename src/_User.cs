/*
 * Maps between gender ids and display strings through one static Gender table shared by all
 * callers, and both converters fall back to the unknown entry when nothing matches.
 */
using UnityEngine;

public class _User : MyBehaviour {

    /// <summary>
    /// Male is checked before female, so if both ids hold the same value (they start at zero), male
    /// wins; any other id yields the unknown string.
    /// </summary>
    public static string Gender__Id_To_String(int Id) {
        string String_ = string.Empty;
        if(Id == _User.gender._id.male) {
            Set(ref String_, _User.gender._string.male);
        }
        else if(Id == _User.gender._id.female) {
            Set(ref String_, _User.gender._string.female);
        }
        else {
            Set(ref String_, _User.gender._string.unknown);
        }

        return String_;
    }

    /// <summary>
    /// Comparison is ordinal and case-sensitive, so "male" or null returns the unknown id.
    /// </summary>
    public static int Gender__String_To_Id(string String_) {
        int Id = 0;
        if(String_ == _User.gender._string.male) {
            Set(ref Id, _User.gender._id.male);
        }
        else if(String_ == _User.gender._string.female) {
            Set(ref Id, _User.gender._id.female);
        }
        else {
            Set(ref Id, _User.gender._id.unknown);
        }

        return Id;
    }
    
    public static Gender gender = new Gender();
    public class Gender {
        
        public _Id _id = new _Id();
        public class _Id {
            public int male;
            public int female;
            public int unknown;
        }
        
        public _String _string = new _String();
        public class _String {
            public readonly string
                male = "Male",
                female = "Female",
                unknown = "Unknown";
        }
    }
}
