// Base of the models that AppFacade registers and hands out by name.
public class Model {
}
