/*
 * Answers whether an integer object id belongs to a broad category or to one specific kind of
 * object, and holds no state of its own. Category checks compare the id against start and end
 * bounds read from _Objects.types. Kind checks use named ids from _Objects.id, either one value
 * tested with == or a pair of bounds passed to Inside_Equal. Ball, Fish and Bullet combine
 * narrower checks and return true when any one of them matches.
 */
using UnityEngine;

public class Objects__Term : MonoBehaviour {
    #region objects

    /// <summary>
    /// Both bounds are read from _Objects.types on every call, so edits to that table change the
    /// result here without touching this class.
    /// </summary>
    public bool Object(int Id) {
        if (Id.Inside_Equal (_Objects.types[_Objects.type._object].start, _Objects.types[_Objects.type._object].end)) { return true; }
        return false;
    }
    #region vehicle

    public bool Vehicle(int Id) {
        if (Id.Inside_Equal (_Objects.types[_Objects.type.vehicle].start, _Objects.types[_Objects.type.vehicle].end)) { return true; }
        return false;
    }
    #endregion


    #region animal

    public bool Animal(int Id) {
        if (Id.Inside_Equal (_Objects.types[_Objects.type.animal].start, _Objects.types[_Objects.type.animal].end)) { return true; }
        return false;
    }
    #endregion


    #region other

    public bool Other(int Id) {
        if (Id.Inside_Equal (_Objects.types[_Objects.type.other].start, _Objects.types[_Objects.type.other].end)) { return true; }
        return false;
    }
    #endregion
    #endregion








    #region ball

    /// <summary>
    /// The || chain stops at the first sub-check that returns true; the result does not depend on
    /// the order, only how many sub-checks run.
    /// </summary>
    public bool Ball(int Id) {
        if (Ball__Ball (Id) ||
            Soccer (Id) ||
            Basketball (Id) ||
            Gacha_Ball (Id)) { return true; }
        return false;
    }

    public bool Ball__Ball(int Id) {
        // A range check like this depends on the numeric order of the id table: a new ball colour
        // is only matched if its id lies between red and white.
        if (Id.Inside_Equal (_Objects.id._object.ball.red, _Objects.id._object.ball.white)) { return true; }
        return false;
    }

    public bool Soccer(int Id) {
        if (Id == _Objects.id._object.soccer) { return true; }
        return false;
    }

    public bool Basketball(int Id) {
        if (Id == _Objects.id._object.basketball) { return true; }
        return false;
    }

    public bool Gacha_Ball(int Id) {
        if (Id.Inside_Equal (_Objects.id._object.gacha_Ball.red, _Objects.id._object.gacha_Ball.black)) { return true; }
        return false;
    }
    #endregion
    


    #region square

    public bool Square(int Id) {
        if (Id.Inside_Equal (_Objects.id._object.square.red, _Objects.id._object.square.white)) { return true; }
        return false;
    }
    #endregion




    #region vehicle

    public bool Bicycle(int Id) {
        if (Id.Inside_Equal (_Objects.id._object.bicycle.red, _Objects.id._object.bicycle.black)) { return true; }
        return false;
    }

    public bool Motorcycle(int Id) {
        if (Id.Inside_Equal (_Objects.id._object.motorcycle.red, _Objects.id._object.motorcycle.black)) { return true; }
        return false;
    }

    public bool Car(int Id) {
        // The upper bound is pink_A, not a colour with a plain name, so a car id ordered after
        // pink_A is not matched.
        if (Id.Inside_Equal (_Objects.id._object.car.red, _Objects.id._object.car.pink_A)) { return true; }
        return false;
    }
    #endregion




    #region animal

    public bool Hen(int Id) {
        if (Id.Inside_Equal (_Objects.id.animal.hen.white, _Objects.id.animal.hen.brown)) { return true; }
        return false;
    }

    public bool Chickren(int Id) {
        if (Id == _Objects.id.animal.chickren) { return true; }
        return false;
    }

    public bool Duck(int Id) {
        if (Id.Inside_Equal (_Objects.id.animal.duck.white, _Objects.id.animal.duck.mallard)) { return true; }
        return false;
    }

    public bool Duckling(int Id) {
        if (Id == _Objects.id.animal.duckling) { return true; }
        return false;
    }

    public bool Sparrow(int Id) {
        if (Id.Inside_Equal (_Objects.id.animal.sparrow.brown, _Objects.id.animal.sparrow.black)) { return true; }
        return false;
    }

    public bool Horse(int Id) {
        // The bound names are used as they stand in _Objects.id; only their numeric values decide
        // which ids count as a horse.
        if (Id.Inside_Equal (_Objects.id.animal.horse.brown_A_2__Brown_A_5__Brown_A_1__Brown_A_2__Brown_A_2__Brown_A_2, _Objects.id.animal.horse.white__White__White__White__White__White)) { return true; }
        return false;
    }

    public bool Fish(int Id) {
        // Small and middle fish are two separate ranges, so an id lying between them but in
        // neither range returns false.
        if (Fish__Small (Id) ||
            Fish__Middle (Id)) { return true; }
        return false;
    }

    public bool Fish__Small(int Id) {
        if (Id.Inside_Equal (_Objects.id.animal.fish.small.red, _Objects.id.animal.fish.small.white)) { return true; }
        return false;
    }

    public bool Fish__Middle(int Id) {
        if (Id.Inside_Equal (_Objects.id.animal.fish.middle.red, _Objects.id.animal.fish.middle.white)) { return true; }
        return false;
    }

    public bool Turtle(int Id) {
        // The two bounds come from different sub-groups, green_A and grey, so the range spans
        // every id ordered between those sub-groups.
        if (Id.Inside_Equal (_Objects.id.animal.turtle.green_A.brown_B__Brown_B, _Objects.id.animal.turtle.grey.grey__Grey)) { return true; }
        return false;
    }

    public bool Crab(int Id) {
        if (Id.Inside_Equal (_Objects.id.animal.crab.orange_A, _Objects.id.animal.crab.white)) { return true; }
        return false;
    }
    #endregion




    #region other











    /// <summary>
    /// Bullet currently checks only Laser, so any other bullet kind must be added to this condition
    /// to be recognised.
    /// </summary>
    public bool Bullet(int Id) {
        if (Laser (Id)) { return true; }
        return false;
    }

    public bool Laser(int Id) {
        if (Id.Inside_Equal (_Objects.id.other.laser.red, _Objects.id.other.laser.white)) { return true; }
        return false;
    }
    #endregion
}
