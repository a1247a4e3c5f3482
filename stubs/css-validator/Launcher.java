// Stand-in launcher for the W3C CSS validator (css-validator.jar): runs the Node script
// css-validator/validate.js beside the jar with the same arguments (see validate.js).
import java.io.File;
import java.util.ArrayList;
import java.util.Arrays;
import java.util.List;

public class Launcher {
    public static void main(String[] args) throws Exception {
        File jar = new File(Launcher.class.getProtectionDomain().getCodeSource().getLocation().toURI());
        List<String> command = new ArrayList<>();
        command.add("node");
        command.add(new File(jar.getParentFile(), "css-validator" + File.separator + "validate.js").getPath());
        command.addAll(Arrays.asList(args));
        System.exit(new ProcessBuilder(command).inheritIO().start().waitFor());
    }
}
