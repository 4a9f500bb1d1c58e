/*
 * Pairs one FileItem with its FileChangeStatus value in two public fields.
 */
namespace IxdaLia.DataContract;

public class FileChangeStatusItem {
	public FileItem file;

	public FileChangeStatus status;
}
